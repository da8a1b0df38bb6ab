using UnityEngine;

/// <summary>
/// The state the stages share. It is made on first use and outlives every stage, so a flag set in
/// one scene is still set in the next.
/// </summary>
public class GameManager {
	static GameManager instance;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}

	// Test1..Test4 are the plate chosen; Test6..Test11 the flavour.
	public bool Test1;
	public bool Test2;
	public bool Test3;
	public bool Test4;
	public bool Test6;
	public bool Test7;
	public bool Test8;
	public bool Test9;
	public bool Test10;
	public bool Test11;
	public bool check1;
	public bool check2;
	public bool check7;
	public bool check13;
	public bool check14;
	public bool check15;
	public bool check16;
	public bool check17;
	public bool check21;
	public bool check22;
	public bool check23;
	public bool check24;
	public int counter;
	public int Cap_count1;
}
