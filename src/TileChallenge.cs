using System;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Tile for the timed challenge board, with a row width of 6. It moves like the other tiles, and
/// its first movable click also starts the challenge clock.
/// </summary>
public class TileChallenge : MonoBehaviour
{
    public GridChallenge grid;
    public GameUI_Challenge gameUI;
    public float space;
    public float tileSize;
    public int index;
    public GameObject cube;

    private Vector3 scale;//우리 object size

    private Vector2 indexMove;//user can move tile  
    //up: (0,1), down: (0,-1), left: (-1,0), right: (1,0)
    public Vector2 moveable = Vector2.right;
    //move x: left or right
    //- - move to left, + + move to right 
    //u d
    //p o
    //down = negative, up = positive
    //moveable = Vector2.zero -> everyway is impossible 

    // Use this for initialization
    void Start()
    {
        scale = transform.lossyScale;//우리의 object size의 scale 
    }
    void OnMouseDown()
    {
        // Clicks are ignored while a tile is moving or after game over, so a move's UpdateStatus
        // always finishes before the next one starts.
        if (!Singleton<GameManager>.GetInstance().isMoving && !Singleton<GameManager>.GetInstance().isGameOver)//타일이 안 움직이고 있는 상황에서 
        {
            if (moveable != Vector2.zero)//움직일 수 있는 조건이 된다면 
            {
                Singleton<SoundManager>.GetInstance().MakeMoveableTileSound();
                //start game after user clicked tile
                if (!Singleton<GameManager>.GetInstance().isStarted)
                {
                    Singleton<GameManager>.GetInstance().isStarted = true;
                    // The clock starts at the first movable click, using local time. Blocked
                    // clicks before it start neither the game nor the clock.
                    gameUI.timeStart = DateTime.Now;
                }

                if (moveable.x > 0)//수평방향, 오른쪽으로 움직일 조건
                {
                    GoRight();
                }
                if (moveable.x < 0)//수평방향, 왼쪽으로 움직일 조건
                {
                    GoLeft();
                }
                //6x6 => +6(up), -6(down)
                if (moveable.y > 0)//수직방향, 상방으로 움직일 조건
                {
                    GoUp();
                }
                if (moveable.y < 0)//수직방향, 하방으로 움직일 조건
                {
                    GoDown();
                }
                //한번에 1칸씩 움직이니까, x의 방향이 좌,우로 움직일 수 있거나, y의 방향이 상,하로 움직일 수 있는 경우임. 
            }
            else
            {
                Singleton<SoundManager>.GetInstance().MakeUnmovableTileSound();
            }
            // The effect is shown for every accepted click and removed after 0.5 s.
            GameObject clone = Instantiate(Resources.Load("TouchEffect5"), transform.position, Quaternion.identity) as GameObject;
            Destroy(clone, .5f);
        }
        
    }

    private void GoUp()//상방으로 어느 수치만큼 움직이는 함수
    {
        // One step is tileSize plus space times the world scale cached in Start. For example,
        // tileSize 1, space 0.1 and scale 2 give 2.2 units.
        Vector3 move = Vector3.up * (tileSize + space) * scale.y;
        Go(move);
        // The 0.4 s roll matches the slide. The reset on completion keeps rotations from
        // accumulating across moves.
        cube.transform.DORotate(new Vector3(90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
    }

    private void GoDown()//하방으로 움직이는 함수
    {
        Vector3 move = Vector3.down * (tileSize + space) * scale.y;
        Go(move);
        cube.transform.DORotate(new Vector3(-90, 0, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
    }

    private void GoLeft()//좌방으로 움직이는 함수
    {
        Vector3 move = Vector3.left * (tileSize + space) * scale.x;
        Go(move);
        cube.transform.DORotate(new Vector3(0, 90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
    }

    private void GoRight()//우방으로 움직이는 함수
    {
        Vector3 move = Vector3.right * (tileSize + space) * scale.x;
        Go(move);
        cube.transform.DORotate(new Vector3(0, -90, 0), 0.4f, RotateMode.WorldAxisAdd).OnComplete(resetrotation);
    }
    //타일들이 이동할때 실시간으로 정보를 재정립하지 않고 이동을 완료한 후 마지막에 재시간 정보 갱신
    private void Go(Vector3 move)//타일의 위치를 재정립하는 함수
    {
        Vector3 destination = transform.position + move;//적어도 우리 타일은 움직이는 상황, 변하는 position을 destination에 저장
        Singleton<GameManager>.GetInstance().isMoving = true;

        //0.4초로 time정해지고, OnComplete()구문은 0.4초 후 UpdateStatus()실행
        transform.DOMove(destination, 0.4f).OnComplete(UpdateStatus);//DOMove는 ()의 시간이 지나면 destination위치로 가게 함.
    }
    private void resetrotation()
    {
        cube.transform.rotation = Quaternion.Euler(0, 0, 0);
    }
    private void UpdateStatus()//TileChallenge에 정보를 지정하는 함수
    {
        int emptySpace = grid.indexes[grid.indexes.Length - 1];//마지막 칸 = empty space
        //만약 index정보가 바껴있으면 바뀐 index정보를 우리의 정보를 이용해서 indexing을 함.
        grid.indexes[grid.indexes.Length - 1] = index;
        // This swaps the empty slot's entry with the entry holding this tile's cell. It needs
        // invertIndexes and index as they were before the updates below, so keep this order.
        grid.indexes[grid.invertIndexes[index]] = emptySpace;
        //마지막 칸에는 index값이 저장되어있고, empty space가 저장되어있던 값은
        //invertIndex에서 원래 index값을 찾아서 원래 index값이 있었던 rotation위치에 저장됨.

        grid.UpdateInvertIndexes();

        //tile이 움직인 방향에 따라 index를 바꿔줌. 좌우는 ±1, 상하는 ∓6.
        index += (int)moveable.x - Constants5.GRID_SIZE * (int)moveable.y;
        // index now uses a row width of 6: index 14 moving up becomes 8, moving right becomes 15.
        // The grid is refreshed only after the index arrays agree.
        grid.UpdateStatus();//tile은 GameObject, rotation updating하는 것이라서 그에 대한 정보를 GridChallenge에 정의함. 
        // Cleared last so no click acts on a half-updated grid.
        Singleton<GameManager>.GetInstance().isMoving = false;
    }
}
