/*
 * Stretches a sprite's x scale to the label's text width plus padding. It recomputes whenever the
 * label's text changes while enabled.
 */
using UnityEngine;

public class ScaleXChangeFollowLabel : MonoBehaviour {

    public UILabel mLabel;

    public UISprite mSprite;

    public float paddingX;

    void Start ()
    {
        if(mSprite == null)
        {
            mSprite = GetComponent<UISprite>();
        }

        if (mLabel == null)
        {
            mLabel = GetComponent<UILabel>();
        }

        // This replaces any inspector value, so a text 120 wide gives an x scale of 170.
        paddingX = 50;

        // OnEnable runs before Start, possibly before the references were found. Removing the
        // handler first keeps it from being attached twice.
        RemoveEvent();
        AddEvent();
    }

    void OnEnable()
    {
        AddEvent();
        UpdateScaleX();
    }

    void OnDisable()
    {
        RemoveEvent();
    }

    void AddEvent()
    {
        if(mLabel && mSprite)
        {
            mLabel.OnTextChanged += UpdateScaleX;
        }
    }

    void RemoveEvent()
    {
        if (mLabel && mSprite)
        {
            mLabel.OnTextChanged -= UpdateScaleX;
        }
    }

    public void UpdateScaleX()
    {
        if(mLabel && mSprite)
        {
            float temp = mLabel.GetSizeX(mLabel.text) + paddingX;

            Vector3 old = mSprite.transform.localScale;
            mSprite.transform.localScale = new Vector3(temp, old.y, old.z);
        }
    }
}
