using UnityEngine;

/// <summary>
/// Counts the level's objectives; LevelManger reads through instance how many are left.
/// </summary>
public class ObjectiveHandler : MonoBehaviour
{
    public static ObjectiveHandler instance;

    public int Enemies;

    void Awake(){
        instance = this;
    }
}
