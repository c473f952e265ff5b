/// <summary>
/// One in-app item as set in the inspector.
/// </summary>
[System.Serializable]
public class Items
{
	public string purchaseId;
}
