using UnityEngine;

/// <summary>
/// The inside of the washing machine. Each cloth from the laundry that enters it is put in and
/// counted off.
/// </summary>
public class SceneThreeDroppable : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.parent.name == "LaundryClothes")
        {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
            other.gameObject.SetActive(false);
            Singleton<GameManager>.Instance.TotalObjectsInSceneThree -= 1;
        }
    }
}
