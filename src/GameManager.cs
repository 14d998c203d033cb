using UnityEngine;

/// <summary>
/// Counters and flags shared by the scenes. Made on first use on its own object, which is kept
/// across scene loads, so the values outlive the scene that set them.
/// </summary>
public class GameManager : MonoBehaviour
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject holder = new GameObject("GameManager");
                DontDestroyOnLoad(holder);
                instance = holder.AddComponent<GameManager>();
            }
            return instance;
        }
    }

    public Vector3 is_old_position;
    public int clothes, clothesOut, koraCountGarden, fenceCount, hClothes, koraCount, koraCountTv, toysCount, thingsCount, potCount, potsPlaced;
    public bool used1, used2, came, Cup1;
}
