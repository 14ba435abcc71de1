using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StageManagerMain : MonoBehaviour {
	public static int totalscore; //정적 변수 totalscore
	public GameObject easybutton; //쉬움(3x3) 버튼
	public GameObject normalbutton;	//보통(4x4) 버튼
	public GameObject hardbutton;	//어려움(6x6) 버튼
	public GameObject challengebutton;	//챌린지 버튼
	public GameObject normalgray;	//보통땐 컬러화, 회색건물 비활성화
	public GameObject hardgray;
	public GameObject challengegray;
	public void golobby() {	//로비 씬으로 보내줌.
		SceneManager.LoadScene ("Lobby");
	}
	/// <summary>
	/// The checks are independent, so their order does not matter. Challenge opens at 50, before
	/// normal at 70 and hard at 220, so a score of 60 shows only easy and challenge.
	/// </summary>
	public void showbutton()	//각 버튼 활성화
	{
		if (totalscore >= 0) {
			easybutton.SetActive (true);
			Button_3x3.unlock ();
		}
		if (totalscore >= 70) {
			normalbutton.SetActive (true);
			normalgray.SetActive (false);
			Button_4x4.unlock ();
		}
		if (totalscore >= 220) {
			hardbutton.SetActive (true);
			hardgray.SetActive (false);
			Button_6x6.unlock ();
		}
		if (totalscore >= 50) {
			challengebutton.SetActive (true);
			challengegray.SetActive (false);
			Button_Challenge.unlock ();
		}

	}
	void Start () {
		totalscore = PlayerPrefs.GetInt ("TotalScore",ScoreManager.totalscore);
		showbutton ();	//시작할 때 showbutton() 실행
	}
	// Update is called once per frame
	void Update () {

	}
}
