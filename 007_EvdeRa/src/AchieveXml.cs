/*
 * Defines the shape of the achievements XML for XmlSerializer, plus the factory methods that turn
 * each parsed entry into runtime objects. The root holds achievement elements. Each has a title,
 * one option chosen by element name, optional notify actions and reward elements. The Achievement
 * constructor calls Create on the Option, Action and Reward subclasses to build their runtime
 * counterparts. Field initializers supply values for attributes missing from the XML; DefaultValue
 * only tells the serializer which values it may omit when writing.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using System.Linq;

[System.Serializable]
[XmlRoot("achievements")]
public class AchieveXml {

    [XmlElement("achievement")]
    public Achievement[] achievements;

    [System.Serializable]
    public class Option
    {
        /// <summary>
        /// global:: is needed because the nested AchieveXml.Achievement shadows the runtime
        /// Achievement class inside this type. The base throws, so an option type without an
        /// override cannot be built.
        /// </summary>
        public virtual AchieveOption Create(global::Achievement achieve)
        {
            throw new System.Exception("Create unsupported");
        }
    }

    #region Option Categories
    [System.Serializable]
    public class Player : Option
    {
        [XmlAttribute]
        public int level;

        public override AchieveOption Create(global::Achievement achieve)
        {
            // A missing or zero level yields null, which the Achievement constructor logs as an
            // invalid option.
            return level > 0 ? new AchieveLevel(this, achieve) as AchieveOption : null;
        }
    }

    [System.Serializable]
    public class Pet : Option
    {
        [XmlAttribute]
        public string name;//宠物名称

        [XmlAttribute]
        public int level;
    }



    [System.Serializable]
    public class Kill : Option
    {
        [XmlAttribute]
        public string enemy;

        [XmlAttribute]
        public string item;

        /// <summary>
        /// The initializer, not DefaultValue, gives 1 when the attribute is absent.
        /// </summary>
        [XmlAttribute]
        [DefaultValue(1)]
        public int count = 1;

        public override AchieveOption Create(global::Achievement achieve)
        {
            // An empty item attribute counts kills of the enemy; a named item selects the
            // item-based kill option.
            return string.IsNullOrEmpty(item) ? new AchieveKill(this, achieve) as AchieveOption : new AchieveKillItem(this, achieve);
        }
    }
    #endregion

    #region Option
    [System.Serializable]
    public class BreakBlock : Option
    {
        [XmlAttribute]
        public string tool;

        [XmlAttribute]
        [DefaultValue(1)]
        public int count = 1;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveBreakBlock(this, achieve);
        }
    }

    [System.Serializable]
    public class Daily : Option
    {
        [XmlAttribute]
        [DefaultValue(1)]
        public int count = 1;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveDaily(this, achieve);
        }
    }

    [System.Serializable]
    public class FindBiome : Option
    {
        [XmlAttribute]
        [DefaultValue("")]
        public string biome = string.Empty;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveFindBiome(this, achieve);
        }
    }

    [System.Serializable]
    public class FindBiomeCount : Option
    {
        [XmlAttribute]
        [DefaultValue(0)]
        public int count;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveFindBiomeCount(this, achieve);
        }
    }

    [System.Serializable]
    public class FarFromHome : Option
    {
        [XmlAttribute]
        [DefaultValue(0)]
        public int distance;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveFarFromHome(this, achieve);
        }
    }

    [System.Serializable]
    public class Share : Option
    {
        [XmlAttribute]
        [DefaultValue(0)]
        public int count;

        public override AchieveOption Create(global::Achievement achieve)
        {
            return new AchieveShare(this, achieve);
        }
    }
    #endregion

    #region Action
    [System.Serializable]
    public class Action
    {
        /// <summary>
        /// Throws for an action type without its own Create.
        /// </summary>
        public virtual AchieveAction Create()
        {
            throw new System.Exception("Invalid player achievement option");
        }
    }

    [System.Serializable]
    public class Notify : Action
    {
        [XmlText]
        public string text;

        public override AchieveAction Create()
        {
            return new AchieveNotify(this);
        }
    }
    #endregion
    
    #region Reward
    [System.Serializable]
    public class Reward
    {
        [XmlAttribute]
        [DefaultValue(null)]
        public string item;

        [XmlAttribute]
        [DefaultValue(0)]
        public int data;

        [XmlAttribute]
        [DefaultValue(0)]
        public int exp;

        [XmlAttribute]
        [DefaultValue(0)]
        public int skillpoints;

        [XmlAttribute]
        [DefaultValue(null)]
        public string recipe;

        [XmlAttribute]
        [DefaultValue(1)]
        public int count = 1;

        /// <summary>
        /// Read only by recipe rewards, where it is parsed as the recipe category.
        /// </summary>
        [XmlAttribute]
        [DefaultValue("Table")]
        public string type = "Table";

        /// <summary>
        /// Uses the same order as AchieveReward.Create but returns null without logging, leaving
        /// the warning to the Achievement constructor. For example, exp 50 with skillpoints 2 gives
        /// only the experience reward.
        /// </summary>
        public AchieveReward Create()
        {
            if(!string.IsNullOrEmpty(recipe)) return new AchieveRewardRecipe(this);
            if(!string.IsNullOrEmpty(item)) return new AchieveRewardItem(this);
            if(exp > 0) return new AchieveRewardExp(this);
            if(skillpoints > 0) return new AchieveRewardSkillPoints(this);
            return null;
        }
    }
    #endregion

    // Class which holds all achievement data loaded from the XML
    [System.Serializable]
    public class Achievement {
        [XmlAttribute]
        public string title;

        /// <summary>
        /// Each XmlElement maps one tag name to the Option subclass the serializer creates, so a
        /// kill element becomes a Kill.
        /// </summary>
        [XmlElement("player", typeof(Player))]
        [XmlElement("pet", typeof(Pet))]
        [XmlElement("share", typeof(Share))]
        [XmlElement("farfromhome", typeof(FarFromHome))]
        [XmlElement("findbiomecount", typeof(FindBiomeCount))]
        [XmlElement("findbiome", typeof(FindBiome))]
        [XmlElement("breakblock", typeof(BreakBlock))]
        [XmlElement("daily", typeof(Daily))]
        [XmlElement("kill", typeof(Kill))]
        public Option option;

        /// <summary>
        /// Only notify elements become actions.
        /// </summary>
        [XmlElement("notify", typeof(Notify))]
        public Action[] actions;

        [XmlElement("reward")]
        public Reward[] rewards;
    }
}
