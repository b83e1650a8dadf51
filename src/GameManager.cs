using UnityEngine;

/// <summary>
/// The level's game manager; LevelManger holds a field of it.
/// </summary>
public class GameManager : MonoBehaviour
{
}
