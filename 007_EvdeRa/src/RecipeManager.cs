using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using System.Xml;
using System.Xml.Serialization;

using UnityEngine;


using Behave.Runtime;

using Syravia.Terrain;
using Syravia.Terrain.chunk;

using Syravia.Terrain.renderer;

/// <summary>
/// Loads the built-in and user recipes at Awake and answers crafting lookups. The order and quest
/// dictionaries are static, so every instance shares them and they keep their contents between
/// scenes.
/// </summary>
public class RecipeManager : MonoBehaviour
{
	public bool useCustomRecipes = true;

	public TextAsset recipeOrderAsset;
	public static Dictionary<string, int> recipeOrderDic = new Dictionary<string, int>();
	public static Dictionary<string, Recipe> questRecipe = new Dictionary<string, Recipe>();

	// Basic recipes build in list
	[Serializable]
	public class CategorizedRecipes {
		public InvBaseItem.CreativeCategory category;
		public TextAsset[] recipes;
	}

	public List<CategorizedRecipes> categorizedRecipes = new List<CategorizedRecipes>();

	// Mapping between category and recipe list in the category
	public Dictionary<InvBaseItem.CreativeCategory, List<Recipe>> categorized = new Dictionary<InvBaseItem.CreativeCategory, List<Recipe>>();

	// Short hand list of all recipes.
	public List<Recipe> recipeList = new List<Recipe>();

	protected RecipeMatcher matcher = new RecipeMatcher();

	/// <summary>
	/// Any non-zero stored value counts as unlocked, and a missing key reads as 0 (locked).
	/// </summary>
	public static bool IsUnlocked(string recipeName)
	{
		return CharPrefs.Current().GetInt("Recipe: " + recipeName, 0) != 0;
	}

	public enum Category : byte {
		Table = 0,
		Furnace = 1,
		Cauldron = 2
	}

	public ICollection<InvBaseItem.CreativeCategory>Categories()
	{
		return categorized.Keys;
	}

	protected InvGameItem ToGameItem(RecipeXml.Item xmlItem)
	{
		return InvDatabase.CreateItem(xmlItem.name, (byte)xmlItem.data, xmlItem.count); 
	}

	/// <summary>
	/// The grid is indexed [row, column], with rows in XML order and the width taken from the
	/// longest row.
	/// </summary>
	protected InvGameItem[,] ToGameItems(RecipeXml.Row[] rows)
	{
		int w = rows.Select(row => row.items.Length).Max();
		int h = rows.Length; 
		InvGameItem[,] result = new InvGameItem[h, w];

		for (int y = 0; y < h; y++)
		{
			for (int x = 0; x < w; x++)
			{
				result[y, x] = x < rows[y].items.Length ? ToGameItem(rows[y].items[x]) : null;
			}
		}

		return result;
	}

	/// <summary>
	/// Returns the first item marked inheritData, scanning each row left to right from the top, or
	/// null when no item is marked.
	/// </summary>
	protected string findInherit(RecipeXml.Row[] rows)
	{
		foreach (RecipeXml.Row row in rows)
		{
			foreach (RecipeXml.Item item in row.items)
			{
				if (item.inheritData) return item.name;
			}
		}

		return null;
	}

	public Recipe parse(string text)
	{
        TextReader reader=new StringReader(text);
		return parse(reader);
	}

	public Recipe parse(TextReader text)
	{
		XmlSerializer xmlParser = new XmlSerializer(typeof(RecipeXml));
		XmlReaderSettings readerSettings = new XmlReaderSettings();
		// With no resolver, any external entities or DTDs the XML refers to are not fetched.
		readerSettings.XmlResolver = null;
		RecipeXml xmlRecipe = (RecipeXml)xmlParser.Deserialize(XmlReader.Create(text, readerSettings));

		// Can't use creative recipes in non-creative worlds
		if (xmlRecipe.creative != null && TerrainLoader.Mode != WorldMode.Creative) return null;

		if (xmlRecipe.result == null)
		{
			Dbg.WARNING_MSG("RECIPE MANAGER: Failed to create result in recipe '"
				+ xmlRecipe.name
				+ "'");
			return null;
		}
        // A recipe whose result is named "Diamond" is dropped here, just like a creative recipe
        // outside creative mode.
        if(xmlRecipe.result.name == "Diamond")
        {
            return null;
        }
        InvGameItem result = ToGameItem(xmlRecipe.result);
		Recipe recipe = new Recipe()
		{
			name = xmlRecipe.name,
			mana = xmlRecipe.mana,
			ingredients = ToGameItems(xmlRecipe.rows),
			result = result,
			inheritData = findInherit(xmlRecipe.rows)
		};

		if (xmlRecipe.timed != null)
		{
			float cookSpeedMultiplier = 1.0f;
			recipe.minutes = xmlRecipe.timed.minutes * cookSpeedMultiplier;
			recipe.cost = xmlRecipe.timed.cost;
		}

		if (RecipeManager.IsUnlocked(recipe.name))
		{
			// The recipe is already unlocked, so we need not bother looking up
			// the reasons for it being unlockable in the first place
		}
		else if (xmlRecipe.locked != null)
		{
			recipe.locks = new System.Collections.Generic.List<RecipeLocked>();

			foreach (RecipeXml.LockedInfo info in xmlRecipe.locked.info)
			{
				if (info is RecipeXml.Quest)
				{
					recipe.locks.Add(new RecipeLockedQuest((info as RecipeXml.Quest).npc));
				}
				else if (info is RecipeXml.Achieve)
				{
					recipe.locks.Add(new RecipeLockedAchieve((info as RecipeXml.Achieve).title));
				}
				else
				{
					Dbg.WARNING_MSG("RECIPE MANAGER: Recipe " + xmlRecipe.name +
						" has no description");
				}
			}
		}

		// Non single item that cannot be stacked all the way, i.e. armour and food needs to fill the crafted itemstack
		int itemDurability = recipe.result.baseItem.durability;
		// For example, with durability 4 a count of 8 passes but a count of 6 warns (6 % 4 = 2).
		// The recipe is still returned.
		if (itemDurability > 1 && (recipe.result.count % itemDurability) != 0) Dbg.WARNING_MSG("RECIPE: Count does not match durability for " + recipe.name);

		return recipe;
	}

	protected void AddRecipe(List<Recipe> category, Recipe recipe)
	{
		if (recipe == null) return;
		// Only names listed in the order asset become quest recipes, and the first recipe
		// registered under a name stays.
		if (recipeOrderDic.ContainsKey(recipe.name) && !questRecipe.ContainsKey(recipe.name))
		{
			questRecipe.Add(recipe.name, recipe);
		}

		category.Add(recipe);
		recipeList.Add(recipe);
		matcher.Add(recipe);
	}

	/// <summary>
	/// Must run only once, because categorizedRecipes is set to null at the end. An exception skips
	/// the rest of that schema and its category entry, but any recipes already added stay in
	/// recipeList and the matcher.
	/// </summary>
	public void AddBuiltinRecipes()
	{
		foreach (var schema in categorizedRecipes)
		{
			try {

				if (schema == null || schema.recipes == null
					 || schema.recipes.Length == 0)
					continue;

				var category = new List<Recipe>();

				foreach (var text in schema.recipes)
				{
					if (text != null) AddRecipe(category, this.parse(text.text));
				}

				this.categorized[schema.category] = category;

			} catch (Exception e) {
				Dbg.ERROR_MSG(e.Message, this);
			}
		}

		// When the recipes are registered, we never need them again
		categorizedRecipes = null;
	}

	public void AddUserRecipes(string folder)
	{
		Dbg.DEBUG_MSG("Loading recipes from folder " + folder);

		// A newly created folder is empty, so there is nothing to load.
		if (!Directory.Exists(folder))
		{
			Directory.CreateDirectory(folder);
			return;
		}

		foreach(string path in Directory.GetFiles(folder, "*.xml"))
		{
			try {

				using (StreamReader reader = new StreamReader(path))
				{
					Recipe recipe = this.parse(reader);
					recipe.custom = true;
					// A result whose category has no built-in entry throws KeyNotFoundException.
					// It is caught below, so only that file is skipped.
					AddRecipe(categorized[recipe.result.baseItem.category], recipe);
					Dbg.DEBUG_MSG("Custom recipe added " + recipe.name);
				}

			} catch (Exception e) {
				Dbg.ERROR_MSG("Unable to load user recipe from file " + path);
				Dbg.ERROR_MSG(e, this);
			}
		}
	}

	virtual public void Awake()
	{

		// Each line is "name|number". Since newlines become '%', a '%' inside a name also splits
		// the line. int.Parse accepts a trailing '\r' as whitespace. On a duplicate name the first
		// value wins.
		foreach (string line in (recipeOrderAsset.text.Replace("\n", "%")).Split(new char[] { '%' }))
		{
			if (!string.IsNullOrEmpty(line.Trim()))
			{
				string[] tmp = line.Split(new char[] { '|' });
				string recipeName = tmp[0].Trim();
				int value = int.Parse(tmp[1]);
				if (!recipeOrderDic.ContainsKey(recipeName))
				{
					recipeOrderDic.Add(recipeName, value);
				}
			}
		}

		// The order dictionary must be filled before recipes are added, because AddRecipe uses it
		// to pick the quest recipes.
		this.AddBuiltinRecipes();

		this.AddUserRecipes(
			Path.Combine(UnityEngine.Application.persistentDataPath, "user_recipes")
		);
	}

	/// <summary>
	/// Matches a grid that holds exactly one colourable block plus dyes. Each colour channel may
	/// total at most 3, counting the block's own pigment. For example, a block with R=1 and two red
	/// dyes gives R=3 and is accepted, while a third red dye gives R=4 and is rejected.
	/// </summary>
	virtual protected IRecipe matchSnow(Recipe recipe)
	{
		byte rs = 0, bs = 0, ys = 0;
		InvGameItem resultBlock = null;

		foreach(var ingredient in recipe.ingredients)
		{
			if(ingredient == null || ingredient.baseItem == null)
				continue;

			if(ingredient.baseItem.name == "Dye")
			{
				// Count red, yellow or blue dyes.
				byte rybData = ingredient.data;
				rs += RYBUtil.getR(rybData);
				ys += RYBUtil.getY(rybData);
				bs += RYBUtil.getB(rybData);
			}
			else
			{
				// Pattern matching failed, we've found something else than a
				// dye. It helps that our lookup is only on blocks in recipe
				// tables with constant 3x3 arrays.
				if(resultBlock != null)
					return null;

				if(ingredient.baseItem.isRYB)
					resultBlock = ingredient;
				else
					return null;
			}
		}

		// Pattern matching failed later tests;
		// no colourable block or no dye means no snow for you!
		if(resultBlock == null || rs + bs + ys == 0)
			return null;

		// Add the pigments the block already has.
		byte rybSnowBlock = resultBlock.data;
		rs += RYBUtil.getR(rybSnowBlock);
		ys += RYBUtil.getY(rybSnowBlock);
		bs += RYBUtil.getB(rybSnowBlock);


		// Uh, it was too colorful?
		if(rs > 3 || ys > 3 || bs > 3)
			return null;

		byte blockSnowData = RYBUtil.getRYB(rs, ys, bs);

		// Copy the recipe so caller does not modify the original	
		Recipe result = recipe.Clone();

		// Rule says recipe produces one block per ingredient; so will we!
		// Setting each ingredient count to 1 means one of each is used up per craft.
		foreach(var ingredient in result.ingredients) 
		{
			if(ingredient != null)
				ingredient.count = 1;
		}

		// Hand the snow to customer!
		result.result = new InvGameItem(resultBlock.baseItemID);
		result.result.data = blockSnowData;

		return result;
	}

	virtual public IRecipe search(Recipe recipe)
	{
		// Dye colouring is tried first, so a dye-and-block grid never reaches the matcher.
		IRecipe special = matchSnow(recipe);
		if(special != null) return special;
		return searchMatcher(recipe);
	}

	// Should be only used by remote calls -- local ones trust the client
	public Recipe search(string name, bool clone = true)
	{
		foreach(Recipe recipe in recipeList)
		{
			// With clone=true the registered recipe is run through the matcher as its own input,
			// so a locked recipe gives null here.
			if(recipe.name == name) return clone ? searchMatcher(recipe) : recipe;
		}
		return null;
	}

	private Recipe searchMatcher(Recipe recipe)
	{
		Recipe res = matcher.search(recipe);

		if(res != null)
		{
			// Recipes are copied so callers cannot modify the registered one
			res = res.Clone();

			// In recipes that change results by changing ingredients, change the
			// result accordingly
			if (res.inheritData != null)
			{
				// The result takes its data from the caller's ingredient with that name, not from
				// the registered recipe.
				res.result.data = recipe.findIngredient(res.inheritData).data;
			}
		}

		return res;
	}
}

[Serializable]
public class RecipeMatcher {
	/// <summary>
	/// Lookups rely on Recipe's Equals and GetHashCode; keys and values are the same object.
	/// </summary>
	public Dictionary<Recipe, Recipe> recipes = new Dictionary<Recipe, Recipe>();

	public Recipe search(Recipe recipe)
	{
		Recipe value;

		if (recipes.TryGetValue(recipe, out value)) 
		{
			// A key match alone is not enough: locked recipes never match, and HasEnough must also
			// pass on the quantities.
			if(value.locked)
				return null;

			// Exact ingredient matching caused glitches, for example with
			// BlockTable ignoring height. This is called enough times per
			// second to not be a problem under normal load.
			if(value.HasEnough(recipe))
				return value;
		}

		return null;
	}

	public void Add(Recipe recipe)
	{
		Recipe value;

		// On a key collision the recipe registered first stays, and the later one is only logged.
		if (recipes.TryGetValue(recipe, out value)) 
			UnityEngine.Debug.LogWarning("Recipe " + recipe.name + " matches " + value.name);
		else
			recipes.Add(recipe, recipe);
	}
}

[XmlRoot("recipe")]
[Serializable]
public class RecipeXml
{
	[XmlAttribute] public string name;
	[DefaultValue(0.0f)][XmlAttribute] public float mana;

	[XmlElement("locked")] public Locked locked;
	[XmlElement("creative")] public LockedInfo creative;

	[XmlElement("row")] public Row[] rows;
	[XmlElement("timed")] public Timed timed;

	public Item result;

	[Serializable]
	public class Item
	{
		[XmlAttribute] public string name;
		/// <summary>
		/// An omitted count means 1 and an omitted data means 0.
		/// </summary>
		[DefaultValue(1)][XmlAttribute] public int count = 1;
		[DefaultValue(0)][XmlAttribute] public int data;

		[DefaultValue(false)][XmlAttribute] public bool inheritData;
	}

	[Serializable]
	public class Row
	{
		[XmlElement("item")] public Item[] items;
	}

	[Serializable]
	public class Timed
	{
		[XmlAttribute("minutes")] public double minutes;
		[XmlAttribute("cost")] public float cost;
	}

	[Serializable]
	public class LockedInfo
	{
	}

	[Serializable]
	public class Quest : LockedInfo
	{
		[XmlAttribute] public string npc;
	}

	[Serializable]
	public class Achieve : LockedInfo
	{
		[XmlAttribute] public string title;
	}

	[Serializable]
	public class Locked
	{
		/// <summary>
		/// Each quest or achieve child element becomes the matching LockedInfo subclass, in
		/// document order.
		/// </summary>
		[XmlElement("quest", typeof(Quest))]
		[XmlElement("achieve", typeof(Achieve))]

		public LockedInfo[] info;
	}

}
