/*
 * Shows village buildings unlocked by the player's total score. Start loads the score from the
 * PlayerPrefs key "TotalScore", falling back to ScoreManager.totalscore when that key is absent.
 * It stores the score in the static totalscore and then calls showbuilding once. showbuilding
 * activates each of 29 objects whose threshold, from 10 to 290 in steps of 10, the score has
 * reached.
 */
using UnityEngine;
using UnityEngine.UI;
public class VillageManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every VillageManager shares it and other code can read it; each Start overwrites
    /// it.
    /// </summary>
    static public int totalscore;
    /// <summary>
    /// These eight unlock at thresholds 10 to 80 in declaration order; all object fields are
    /// assigned in the Inspector.
    /// </summary>
    public GameObject mountain;
    public GameObject fountain;
    public GameObject pond;
    public GameObject lighthouse;
    public GameObject pension;
    public GameObject camptown;
    public GameObject house2;
    public GameObject house1;

    /// <summary>
    /// These eight unlock at thresholds 90 to 160.
    /// </summary>
    public GameObject temple;
    public GameObject cityhall;
    public GameObject condo1;
    public GameObject kindergarten;
    public GameObject house4;
    public GameObject building1;
    public GameObject dock;
    public GameObject pizzastore;


    /// <summary>
    /// These eight unlock at thresholds 170 to 240.
    /// </summary>
    public GameObject condo2;
    public GameObject house3;
    public GameObject building2;
    public GameObject hotel;
    public GameObject hospital;
    public GameObject building3;
    public GameObject ship;
    public GameObject firehouse;

    /// <summary>
    /// These five unlock at thresholds 250 to 290, and trophy needs the highest score.
    /// </summary>
    public GameObject school;
    public GameObject windmill;
    public GameObject balloon;
    public GameObject airplane;
    public GameObject trophy;

    /// <summary>
    /// The checks are independent ifs, not else-ifs, so every threshold at or below the score
    /// fires. A score of 125 activates the twelve objects from mountain through kindergarten, while
    /// a score under 10, including a negative one, activates none. Objects are only switched on and
    /// never off, so any already active in the scene stay active.
    /// </summary>
    void showbuilding()
    {
        if (totalscore >= 10)
        {
            mountain.SetActive(true);
        }
        if (totalscore >= 20)
        {
            fountain.SetActive(true);
        }
        if (totalscore >= 30)
        {
            pond.SetActive(true);
        }
        if (totalscore >= 40)
        {
            lighthouse.SetActive(true);
        }
        if (totalscore >= 50)
        {
            pension.SetActive(true);
        }
        if (totalscore >= 60)
        {
            camptown.SetActive(true);
        }
        if (totalscore >= 70)
        {
            house2.SetActive(true);
        }
        if (totalscore >= 80)
        {
            house1.SetActive(true);
        }
        if (totalscore >= 90)
        {
            temple.SetActive(true);
        }
        if (totalscore >= 100)
        {
            cityhall.SetActive(true);
        }
        if (totalscore >= 110)
        {
            condo1.SetActive(true);
        }
        if (totalscore >= 120)
        {
            kindergarten.SetActive(true);
        }
        if (totalscore >= 130)
        {
            house4.SetActive(true);
        }
        if (totalscore >= 140)
        {
            building1.SetActive(true);
        }
        if (totalscore >= 150)
        {
            dock.SetActive(true);
        }
        if (totalscore >= 160)
        {
            pizzastore.SetActive(true);
        }
        if (totalscore >= 170)
        {
            condo2.SetActive(true);
        }
        if (totalscore >= 180)
        {
            house3.SetActive(true);
        }
        if (totalscore >= 190)
        {
            building2.SetActive(true);
        }
        if (totalscore >= 200)
        {
            hotel.SetActive(true);
        }
        if (totalscore >= 210)
        {
            hospital.SetActive(true);
        }
        if (totalscore >= 220)
        {
            building3.SetActive(true);
        }
        if (totalscore >= 230)
        {
            ship.SetActive(true);
        }
        if (totalscore >= 240)
        {
            firehouse.SetActive(true);
        }
        if (totalscore >= 250)
        {
            school.SetActive(true);
        }
        if (totalscore >= 260)
        {
            windmill.SetActive(true);
        }
        if (totalscore >= 270)
        {
            balloon.SetActive(true);
        }
        if (totalscore >= 280)
        {
            airplane.SetActive(true);
        }
        if (totalscore >= 290)
        {
            trophy.SetActive(true);
        }

    }

    // Start is called before the first frame update
    void Start()
    {
        // The second argument is only the default, used when no TotalScore key has been saved.
        totalscore = PlayerPrefs.GetInt("TotalScore", ScoreManager.totalscore);
        // Called only from here, so a later score change does not update the village until Start
        // runs again.
        showbuilding();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
