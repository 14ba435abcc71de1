/*
 * Drives the 4x4 stage-select screen. It reads the saved total score, then reveals one building
 * for each ten points from 70 through 210, swapping its gray placeholder for the colored object
 * and unlocking the matching button. It also loads the fifteen 4x4 stages and the neighboring 3x3
 * and 6x6 selection screens. Start must run before the screen reflects the score, because
 * showbuilding reads only the static totalscore that Start fills in.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class StageManager4x4 : MonoBehaviour {
	/// <summary>
	/// This static belongs to this class alone and is separate from the totalscore fields of the
	/// other stage managers. Start reloads it from PlayerPrefs on each scene start.
	/// </summary>
	public static int totalscore; //정적 변수 totalscore
	public GameObject house1;
	public GameObject temple;
	public GameObject cityhall;
	public GameObject condo1;
	public GameObject kindergarten;
	public GameObject house4;
	public GameObject building1;
	public GameObject dock;
	public GameObject pizzastore;
	public GameObject condo2;
	public GameObject house3;
	public GameObject building2;
	public GameObject hotel;
	public GameObject hospital;
	public GameObject building3;
	public GameObject nextbutton;
	public GameObject house1gray;	//회색 건물들. 혼선을 막기 위한 변수명 지정.
	public GameObject templegray;
	public GameObject cityhallgray;
	public GameObject condo1gray;
	public GameObject kindergartengray;
	public GameObject house4gray;
	public GameObject building1gray;
	public GameObject dockgray;
	public GameObject pizzastoregray;
	public GameObject condo2gray;
	public GameObject house3gray;
	public GameObject building2gray;
	public GameObject hotelgray;
	public GameObject hospitalgray;
	public GameObject building3gray;
	/// <summary>
	/// The loaders map one-to-one to scenes Stage_4_0 through Stage_4_14, so a renamed scene needs
	/// its string changed here.
	/// </summary>
	public void loadstage4_0(){
		SceneManager.LoadScene ("Stage_4_0");	//lv0
	}
	public void loadstage4_1(){
		SceneManager.LoadScene ("Stage_4_1");	//lv1
	}
	public void loadstage4_2(){
		SceneManager.LoadScene ("Stage_4_2");	//lv2
	}
	public void loadstage4_3(){
		SceneManager.LoadScene ("Stage_4_3");	//lv3
	}
	public void loadstage4_4(){
		SceneManager.LoadScene ("Stage_4_4");	//lv4
	}
	public void loadstage4_5(){
		SceneManager.LoadScene ("Stage_4_5");	//lv5
	}
	public void loadstage4_6(){
		SceneManager.LoadScene ("Stage_4_6");	//lv6
	}
	public void loadstage4_7(){
		SceneManager.LoadScene ("Stage_4_7");	//lv7
	}
	public void loadstage4_8(){
		SceneManager.LoadScene ("Stage_4_8");	//lv8
	}
	public void loadstage4_9(){
		SceneManager.LoadScene ("Stage_4_9");	//lv9
	}
	public void loadstage4_10(){
		SceneManager.LoadScene ("Stage_4_10");	//lv10
	}
	public void loadstage4_11(){
		SceneManager.LoadScene ("Stage_4_11");	//lv11
	}
	public void loadstage4_12(){
		SceneManager.LoadScene ("Stage_4_12");	//lv12
	}
	public void loadstage4_13(){
		SceneManager.LoadScene ("Stage_4_13");	//lv13
	}
	public void loadstage4_14(){
		SceneManager.LoadScene ("Stage_4_14");	//lv14
	}
	/// <summary>
	/// Moves forward to the harder selection screen. Whether its buttons are usable is decided
	/// there by the same saved score.
	/// </summary>
	public void load6x6(){
		SceneManager.LoadScene ("StageSelect_6x6");
	}
	public void load3x3(){
		SceneManager.LoadScene ("StageSelect_3x3");
	}
	public void showbuilding()
	{
		// The thresholds continue from the 3x3 screen: 70 is where the 3x3 next button appears.
		// The checks accumulate, so a score of 125 passes 70 through 120 and colors house1,
		// temple, cityhall, condo1, kindergarten and house4. building1 needs 130.
		if (totalscore >= 70) {	//lv0, 70 이상점수 있을때
			house1.SetActive (true);	//해당 건물 설치
			house1gray.SetActive (false); //회색 건물 비활성화
			Button_House1.unlock (); //해당 버튼 활성화
		}
		if (totalscore >= 80) {
			temple.SetActive (true);
			templegray.SetActive (false);
			Button_Temple.unlock ();
		}
		if (totalscore >= 90) {
			cityhall.SetActive (true);
			cityhallgray.SetActive (false);
			Button_CityHall.unlock ();
		}
		if (totalscore >= 100) {
			condo1.SetActive (true);
			condo1gray.SetActive (false);
			Button_Condo1.unlock ();
		}
		if (totalscore >= 110) {
			kindergarten.SetActive (true);
			kindergartengray.SetActive (false);
			Button_Kindergarten.unlock ();
		}
		if (totalscore >= 120) {
			house4.SetActive (true);
			house4gray.SetActive (false);
			Button_House4.unlock ();
		}
		if (totalscore >= 130) {
			building1.SetActive (true);
			building1gray.SetActive (false);
			Button_Building1.unlock ();
		}
		if (totalscore >= 140) {
			dock.SetActive (true);
			dockgray.SetActive (false);
			Button_Dock.unlock ();
		}
		if (totalscore >= 150) {
			pizzastore.SetActive (true);
			pizzastoregray.SetActive (false);
			Button_PizzaStore.unlock ();
		}
		if (totalscore >= 160) {
			condo2.SetActive (true);
			condo2gray.SetActive (false);
			Button_Condo2.unlock ();
		}
		if (totalscore >= 170) {
			house3.SetActive (true);
			house3gray.SetActive (false);
			Button_House3.unlock ();
		}
		if (totalscore >= 180) {
			building2.SetActive (true);
			building2gray.SetActive (false);
			Button_Building2.unlock ();
		}
		if (totalscore >= 190) {
			hotel.SetActive (true);
			hotelgray.SetActive (false);
			Button_Hotel.unlock ();
		}
		if (totalscore >= 200) {
			hospital.SetActive (true);
			hospitalgray.SetActive (false);
			Button_Hospital.unlock ();
		}
		if (totalscore >= 210) {
			building3.SetActive (true);
			building3gray.SetActive (false);
			Button_Building3.unlock ();
		}
		// 220 is also the first threshold on the 6x6 screen, so the next button appears exactly
		// when its first building can be unlocked.
		if (totalscore >= 220) {
			nextbutton.SetActive (true);	//다음 단계 버튼 활성화
		}

	}
	// Use this for initialization
	void Start () {
		// If no TotalScore key has been saved, ScoreManager.totalscore is used instead.
		totalscore = PlayerPrefs.GetInt ("TotalScore",ScoreManager.totalscore);
		showbuilding ();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
