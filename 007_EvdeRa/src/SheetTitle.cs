/// <summary>The sheets of localised strings (T.translate), each a table of the same name.</summary>
public enum SheetTitle
{
	UI,
	Mods,
}
