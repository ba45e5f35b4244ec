using UnityEngine;

public enum UIState { UIPlayGame, UIShopping }

// The screens that change these are not part of this project: the map scripts only read them.
public class UI_Manager : MonoBehaviour {

	public static UI_Manager Instance;

	public UIState _UIState = UIState.UIPlayGame;
	public bool uiBonusGold;

	public bool shopping {
		get { return _UIState == UIState.UIShopping; }
	}

	void Awake () {
		Instance = this;
	}
}
