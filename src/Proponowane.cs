/// <summary>
/// A tag video proposed by another creator (Tagi.Proponowane_NagrajTag).
/// </summary>
[System.Serializable]
public class Proponowane
{
	public string Tytul;
	public int IdTitle;
	public string OdKogo;
}
