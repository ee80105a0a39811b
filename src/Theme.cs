/// <summary>
/// Names ten visual themes, numbered 0 to 9, from Bar1 to Fantasy.
/// </summary>
public enum Theme {
	Bar1 = 0,
	Bar2 = 1,
	Bar3 = 2,
	Medieval = 3,
	Horror = 4,
	Medieval2 = 5,
	Scifi = 6,
	Heart = 7,
	Cyber = 8,
	Fantasy = 9,
}
