/*
 * Controls the 6x6 stage-select screen. Start loads the saved total score, and showbuilding
 * reveals one building for each ten points from 220 through 280, hiding its gray copy and calling
 * the matching button's static unlock. The public loaders open the six 6x6 stages, the final
 * stage, the 4x4 screen or the main selection screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageManager6x6 : MonoBehaviour {
	public static int totalscore;//정적 변수 totalscore
	public GameObject ship;
	public GameObject firehouse;
	public GameObject school;
	public GameObject windmill;
	public GameObject balloon;
	public GameObject airplane;
	public GameObject trophy;
	public GameObject shipgray;
	public GameObject firehousegray;
	public GameObject schoolgray;
	public GameObject windmillgray;
	public GameObject balloongray;
	public GameObject airplanegray;
	public GameObject trophygray;

	public void loadstage6_1() {
		SceneManager.LoadScene ("Stage_6_1");	//단계1
	}
	public void loadstage6_2() {
		SceneManager.LoadScene ("Stage_6_2");	//단계2
	}
	public void loadstage6_3() {
		SceneManager.LoadScene ("Stage_6_3");	//단계3
	}
	public void loadstage6_4() {
		SceneManager.LoadScene ("Stage_6_4");	//단계4
	}
	public void loadstage6_5() {
		SceneManager.LoadScene ("Stage_6_5");	//단계5
	}
	public void loadstage6_6() {
		SceneManager.LoadScene ("Stage_6_6");	//단계6
	}
	/// <summary>
	/// The seventh entry opens Stage_6_Last, not a scene named Stage_6_7.
	/// </summary>
	public void loadstage6_7() {
		SceneManager.LoadScene ("Stage_6_Last");	//마지막 챌린지 단계
	}
	public void load4x4() {
		SceneManager.LoadScene ("StageSelect_4x4");
	}
	public void loadselectmain() {
		SceneManager.LoadScene ("StageSelect");	//Main Stage Select 
	}
	public void showbuilding()//회색빌딩 = 설치할 수 없는 조건 , 컬러화된 빌딩 = 설치할 수 있는 조건
	{
		// The checks accumulate, as on the other screens. A score of 255 passes 220, 230, 240 and
		// 250, which colors the ship, firehouse, school and windmill. Unlike the 3x3 and 4x4
		// screens, this screen has no next button.
		if (totalscore >= 220) {
			ship.SetActive (true);
			shipgray.SetActive (false);
			Button_Ship.unlock ();
		}
		if (totalscore >= 230) {
			firehouse.SetActive (true);
			firehousegray.SetActive (false);
			Button_FireHouse.unlock ();
		}
		if (totalscore >= 240) {
			school.SetActive (true);
			schoolgray.SetActive (false);
			Button_School.unlock ();
		}
		if (totalscore >= 250) {
			windmill.SetActive (true);
			windmillgray.SetActive (false);
			Button_Windmill.unlock ();
		}
		if (totalscore >= 260) {
			balloon.SetActive (true);
			balloongray.SetActive (false);
			Button_Balloon.unlock ();
		}
		if (totalscore >= 270) {
			airplane.SetActive (true);
			airplanegray.SetActive (false);
			Button_Airplane.unlock ();
		}
		if (totalscore >= 280) {
			trophy.SetActive (true);
			trophygray.SetActive (false);
			Button_Trophy.unlock ();
		}

	}
	void Start () {
		totalscore = PlayerPrefs.GetInt ("TotalScore",ScoreManager.totalscore);
		showbuilding ();	//시작할 때 showbuilding()실행

	}
	// Update is called once per frame
	void Update () {

	}
}
