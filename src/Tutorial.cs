/*
 * Plays a scripted tutorial as a chain of DOTween callbacks. Start calls step1, and from then on
 * each step's move tween calls the next step from OnComplete, through step9 to step10. Steps 2 to
 * 9 each slide one tile to a world position on a 5-unit grid over 0.4 s, turn the cube with the
 * same number by 90 degrees, play the tile sound and spawn a brief touch effect. Step10 runs 2 + 8
 * × 0.4 = 5.2 s after Start.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class Tutorial : MonoBehaviour
{
    /// <summary>
    /// Tiles and cubes pair up by number: steps 2 to 9 each move tileN and rotate cubeN, with all
    /// objects assigned in the Inspector.
    /// </summary>
    public GameObject tile1;
    public GameObject tile2;
    public GameObject tile3;
    public GameObject tile4;
    public GameObject tile5;
    public GameObject tile6;
    public GameObject tile7;
    public GameObject tile8;
    public GameObject cube1;
    public GameObject cube2;
    public GameObject cube3;
    public GameObject cube4;
    public GameObject cube5;
    public GameObject cube6;
    public GameObject cube7;
    public GameObject cube8;
    /// <summary>
    /// Both completion objects are switched on only by step10.
    /// </summary>
    public GameObject completepannel;
    public GameObject completecube;
    /// <summary>
    /// Activated once in step1, right after the first move starts; nothing in this class switches
    /// it off.
    /// </summary>
    public GameObject startfade;
    /// <summary>
    /// Opens the chain with a slower 2 s move of tile3 to (5,0,0), with no cube turn, sound or
    /// effect.
    /// </summary>
    void step1()
    {
        tile3.transform.DOMove(new Vector3(5, 0, 0), 2).OnComplete(step2);
        startfade.SetActive(true);

    }
    void step2()
    {
        // tile3 leaves (5,0,0) for (5,5,0), and step3 then moves tile5 into the freed cell.
        tile3.transform.DOMove(new Vector3(5, 5, 0), 0.4f).OnComplete(step3);
        // WorldAxisAdd adds 90 degrees about the world X axis instead of setting an absolute
        // angle, and its completion resets every cube, not only cube3.
        cube3.transform.DORotate(new Vector3(90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        // The effect spawns where the tile starts its move and is destroyed after 0.4 s, the
        // length of the move.
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile3.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step3()
    {
        tile5.transform.DOMove(new Vector3(5, 0, 0), 0.4f).OnComplete(step4);
        cube5.transform.DORotate(new Vector3(90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        // Resetting the previous cube here as well leaves cube3 upright whichever of the two equal
        // 0.4 s tweens completed first.
        cube3.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile5.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step4()
    {
        tile6.transform.DOMove(new Vector3(5, -5, 0), 0.4f).OnComplete(step5);
        // Turns cube6 by -90 degrees about the world Y axis.
        cube6.transform.DORotate(new Vector3(0, -90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube5.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile6.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step5()
    {
        tile8.transform.DOMove(new Vector3(0, -5, 0), 0.4f).OnComplete(step6);
        cube8.transform.DORotate(new Vector3(0, -90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube6.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile8.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step6()
    {
        tile7.transform.DOMove(new Vector3(-5, -5, 0), 0.4f).OnComplete(step7);
        cube7.transform.DORotate(new Vector3(-90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube8.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile7.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step7()
    {
        tile4.transform.DOMove(new Vector3(-5, 0, 0), 0.4f).OnComplete(step8);
        cube4.transform.DORotate(new Vector3(0, 90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube7.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile4.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step8()
    {
        // tile5 goes from (5,0,0), where step3 left it, to (0,0,0), and step9 then moves tile6
        // into (5,0,0).
        tile5.transform.DOMove(new Vector3(0, 0, 0), 0.4f).OnComplete(step9);
        cube5.transform.DORotate(new Vector3(0, 90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube4.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile5.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    void step9()
    {
        tile6.transform.DOMove(new Vector3(5, 0, 0), 0.4f).OnComplete(step10);
        cube6.transform.DORotate(new Vector3(90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
        SoundManager.GetInstance().MakeMoveableTileSound();
        cube5.transform.rotation = Quaternion.Euler(0, 0, 0);
        GameObject handeffect = Instantiate(Resources.Load("TouchEffectTuto"), tile6.transform.position, Quaternion.identity) as GameObject;
        Destroy(handeffect, 0.4f);
    }
    /// <summary>
    /// Final step: it starts no tween, so the chain stops here.
    /// </summary>
    void step10()
    {
        completepannel.SetActive(true);
        completecube.SetActive(true);
        SoundManager.GetInstance().MakeGameOverSound();
    }
    /// <summary>
    /// Runs whenever a step's rotation tween completes, and forces all eight cubes back to identity
    /// rotation.
    /// </summary>
    void resetrotation()
    {
        cube1.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube2.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube3.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube4.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube5.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube6.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube7.transform.rotation = Quaternion.Euler(0, 0, 0);
        cube8.transform.rotation = Quaternion.Euler(0, 0, 0);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Starts the whole chain; no other code in this class calls a step.
        step1();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
