using UnityEngine;

/// <summary>
/// Counters and flags shared by a scene's scripts. Made on first use on its own object, which goes
/// with its scene, so each scene that uses it starts with every value at its default.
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
                instance = holder.AddComponent<GameManager>();
            }
            return instance;
        }
    }

    public Vector3 is_old_position;
    public int clothes, clothesOut, koraCountGarden, fenceCount, hClothes, koraCount, koraCountTv, toysCount, thingsCount, potCount, potsPlaced;
    public bool used1, used2, came, Cup1;
}
