/*
 * XML-serialized upgrade entry whose sku is written as an attribute.
 */
using System.Xml.Serialization;

public class UpgradeProduct
{
    [XmlAttribute]
    public string sku;
    public int[] price;
    public string title;
    public string sprite;
    public string description;
}
