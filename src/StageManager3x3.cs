/*
 * Shows which buildings on the 3x3 stage-select screen are unlocked, based on a saved total score,
 * and loads stage or menu scenes on request. On Start the score is read from PlayerPrefs into the
 * static totalscore, then showbuilding compares it against thresholds ten points apart. Each
 * threshold reached turns on the colored building, hides its gray copy and calls the matching
 * button class's static unlock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageManager3x3 : MonoBehaviour {
	/// <summary>
	/// Start overwrites this from the saved score every time the scene starts, so a value set
	/// elsewhere before loading does not survive.
	/// </summary>
	public static int totalscore;//정적 변수 totalscore
	public GameObject mountain;	//산
	public GameObject fountain;	//분수
	public GameObject pond;	//연못
	public GameObject lighthouse;	//등대
	public GameObject pension;	//펜션
	public GameObject camptown;	//캠핑장
	public GameObject house2;	//집2
	public GameObject nextbutton;	//다음단계버튼
	public GameObject fountaingray;	//회색 분수
	public GameObject pondgray;//회색 연못 , 아래모든 회색.
	public GameObject lighthousegray;
	public GameObject pensiongray;
	public GameObject camptowngray;
	public GameObject house2gray;
	bool mountainup = false;
	bool fountainup = false;
	bool pondup = false;
	bool lighthouseup = false;
	bool pensionup = false;
	bool camptownup = false;
	bool house2up = false;
	/// <summary>
	/// The string must match a scene added to the build settings, or LoadScene fails at runtime.
	/// </summary>
	public void loadstage01() {
		SceneManager.LoadScene ("Stage_3_1");	//단계1
	}
	public void loadstage02() {
		SceneManager.LoadScene ("Stage_3_2");	//단계2
	}
	public void loadstage03() {
		SceneManager.LoadScene ("Stage_3_3");	//단계3
	}
	public void loadstage04() {
		SceneManager.LoadScene ("Stage_3_4");	//단계4
	}
	public void loadstage05() {
		SceneManager.LoadScene ("Stage_3_5");	//단계5
	}
	public void loadstage06() {
		SceneManager.LoadScene ("Stage_3_6");	//단계6
	}
	public void loadstage07() {
		SceneManager.LoadScene ("Stage_3_7");	//단계7
	}
	public void load4x4() {
		SceneManager.LoadScene ("StageSelect_4x4");
	}
	public void loadselectmain() {
		SceneManager.LoadScene ("StageSelect");	//Main Stage Select 
	}
	public void showbuilding()//회색빌딩 = 설치할 수 없는 조건 , 컬러화된 빌딩 = 설치할 수 있는 조건
	{
		// These are separate ifs, not else-ifs, so unlocks accumulate. For example, a score of 35
		// passes the 0, 10, 20 and 30 checks and colors the mountain, fountain, pond and
		// lighthouse, while the pension and later buildings stay as they were. Nothing here
		// switches a building back off. The mountain has no gray copy and is shown for any score
		// that is not negative.
		if (totalscore >= 0) {
			mountain.SetActive (true);
			Button_Mountain.unlock ();
		}
		if (totalscore >= 10) {
			fountain.SetActive (true);
			fountaingray.SetActive (false);
			Button_Fountain.unlock ();
		}
		if (totalscore >= 20) {
			pond.SetActive (true);
			pondgray.SetActive (false);
			Button_Pond.unlock ();
		}
		if (totalscore >= 30) {
			lighthouse.SetActive (true);
			lighthousegray.SetActive (false);
			Button_LightHouse.unlock ();
		}
		if (totalscore >= 40) {
			pension.SetActive (true);
			pensiongray.SetActive (false);
			Button_Pension.unlock ();
		}
		if (totalscore >= 50) {
			camptown.SetActive (true);
			camptowngray.SetActive (false);
			Button_CampTown.unlock ();
		}
		if (totalscore >= 60) {
			house2.SetActive (true);
			house2gray.SetActive (false);
			Button_House2.unlock ();
		}
		if (totalscore >= 70) {
			nextbutton.SetActive (true);
		}
	}
	void Start () {
		// GetInt uses ScoreManager.totalscore only when no TotalScore key has been saved.
		totalscore = PlayerPrefs.GetInt ("TotalScore", ScoreManager.totalscore);
		showbuilding ();	//시작할 때 showbuilding()실행
	}
	// Update is called once per frame
	void Update () {

	}
}
