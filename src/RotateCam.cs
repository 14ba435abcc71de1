using UnityEngine;

/// <summary>
/// Turns its object about the z axis while a right or left control is held, with the on and off
/// methods setting flags that Update reads each frame.
/// </summary>
public class RotateCam : MonoBehaviour
{
    private bool isrotateright;
    private bool isrotateleft;
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    public void rotateRighton()
    {
        isrotateright = true;
    }
    public void rotaterightoff()
    {
        isrotateright = false;
    }
    public void rotatelefton()
    {
        isrotateleft = true;
    }
    public void rotateleftoff()
    {
        isrotateleft = false;
    }
    // Update is called once per frame
    private void Update()
    {
        if (isrotateright == true)
        {
            // 90 * Time.deltaTime gives 90 degrees per second, and with both flags set the two
            // turns cancel out.
            transform.Rotate(0, 0, 90 * Time.deltaTime);
        }

        if (isrotateleft == true)
        {
            transform.Rotate(0, 0, -90 * Time.deltaTime);
        }
    }
}
