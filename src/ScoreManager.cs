using UnityEngine;
using UnityEngine.UI;


public class ScoreManager : MonoBehaviour
{
    public int targetscore;

    public static int totalscore;
    public static int bestscore;
    /// <summary>
    /// Only ever raises the stored total, and writes it to disk straight away.
    /// </summary>
    public void savetotalscore()
    {
        if (targetscore > totalscore){
            totalscore = targetscore;
            PlayerPrefs.SetInt("TotalScore", totalscore);
            PlayerPrefs.Save();
        }
    }
    public void savebestscore()
    {
    }

    // Start is called before the first frame update
    private void Start()
    {
        // This reads 0 when no "TotalScore" key is stored.
        totalscore = PlayerPrefs.GetInt("TotalScore");
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
}
