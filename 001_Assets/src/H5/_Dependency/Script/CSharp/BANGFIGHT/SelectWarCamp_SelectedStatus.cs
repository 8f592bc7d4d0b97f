/// <summary>
/// Holds two public flags, IsSelectedHeroic and IsSelectedJustice, and has no behavior.
/// </summary>
[System.Serializable]
public class SelectWarCamp_SelectedStatus : UnityEngine.MonoBehaviour {
    public bool IsSelectedHeroic;
    public bool IsSelectedJustice;
}
