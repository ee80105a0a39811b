/// <summary>
/// Names six font styles, numbered 0 to 5, starting with factDefault.
/// </summary>
public enum FontNames {
	factDefault = 0,
	Platformer = 1,
	Horror = 2,
	Modern = 3,
	Plastic = 4,
	Retro = 5,
}
