/*
 * Drives the role's Animator through bool states and triggers. Every Play method first checks
 * CanPlay, clears all bools and resets the triggers, then sets the one it needs. PlayDoubleSword
 * starts a lock: AddTime raises playingAniDuration, and until RemoveTime sets it back to zero,
 * every Play call returns without doing anything.
 */
using UnityEngine;

/// <summary>
/// 角色动画控制类
/// </summary>
public class RoleAni : MonoBehaviour {
	public Animator roleAnimator;//动画控制组件
	/// <summary>
	/// These are the bools that SetAllState clears; a new parameter must be added here, or it stays
	/// set across animation changes.
	/// </summary>
	private string[] states = new string[]{ "jump", "shield", "sword", "staff", "death", "dig","qianjin","houtui","flyUp","flyBackward","flyLoop" ,"sword1","damage",
        "swimqianjin","swimhoutui","swimstand","sword0","staffstop","staff0","staff0stop"};//动画控制状态变量名，动画切换依靠_animator.SetBool
	private string[] triggers=new string[]{"doubleSword","doubleSword0"};//触发器，只作用一次的动画控制变量，
	private float playingAniDuration;//正在播放的动画的周期

	//增加某时长动画
	private void AddTime(float duration)
	{
		playingAniDuration += duration;
		CancelInvoke("RemoveTime");
		// The timer restarts for the summed duration. For example, adding 1 while 1 is already
		// pending schedules RemoveTime in 2 seconds.
		Invoke("RemoveTime", playingAniDuration);
	}

	private void RemoveTime()
	{
		playingAniDuration = 0;
	}
	//设置动画所有bool参数为fasle或true
	private void SetAllState(bool isTrue){
		foreach (string state in states) {
			roleAnimator.SetBool(state,isTrue);
		}
		// Passing true sets all bools and fires both triggers.
		if (isTrue) {
			foreach (string tri in triggers) {
				roleAnimator.SetTrigger(tri);
			}
		} else {
			foreach (string tri in triggers) {
				roleAnimator.ResetTrigger(tri);
			}
		}
	}

	private bool CanPlay()
	{
		if (playingAniDuration == 0) return true;
		return false;
	}
	//播放idle动画
	public void PlayIdle()
	{
		if (!CanPlay()) return;
		SetAllState(false);
	}
	//播放被攻击者动画
	public void PlayAttackAni()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("damage",true);
	}
	//播放死亡动画
	public void PlayDeathAni()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetTrigger("death");
		// The object is destroyed 3 seconds later, which lets the death animation play.
		Invoke("RemoveSelf", 3);
	}

	//飞行动画
	public void PlayFlyForward()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("flyLoop",true);
	}
	//飞行后退动画
	public void PlayFlyBackward()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("flyBackward",true);
	}

	//游泳静止动画
	public void PlaySwimIdle()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("swimstand",true);
	}
	//游泳向前
	public void PlaySwimForward()
	{
		if (!CanPlay()) return;
		// PlaySwimIdle clears everything and sets swimstand, so swimqianjin is layered on top of
		// the idle-swim bool.
		PlaySwimIdle();
		roleAnimator.SetBool("swimqianjin",true);
	}
	//游泳#后退
	public void PlaySwimBackward()
	{
		if (!CanPlay()) return;
		PlaySwimIdle();
		roleAnimator.SetBool("swimhoutui",true);
	}

	public void PlayRunForward()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("qianjin",true);
	}

	public void PlayRunBackward()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetBool("houtui",true);
	}

	public void PlayJump()
	{
		if (!CanPlay()) return;
		SetAllState(false);
		roleAnimator.SetTrigger("jump");
	}
	//播放双刀动画（该只有只有一次循环）
	public void PlayDoubleSword()
	{
		if (!CanPlay()) return;
		// Starts a 1-second lock: any Play call in that window is ignored.
		AddTime(1);
		SetAllState(false);
		// Picks one of two trigger variants at random, with even odds.
		if (Random.value < 0.5f)
		{
			roleAnimator.SetTrigger("doubleSword");
		}
		else
		{
			roleAnimator.SetTrigger("doubleSword0");
		}
	}

	private void RemoveSelf()
	{
		GameObject.Destroy(gameObject);
	}
}
