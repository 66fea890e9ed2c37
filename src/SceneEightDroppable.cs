/*
 * Acts as a silhouette slot: when a table object with the same name enters its trigger, it plays a
 * sound, hides that object, decrements the scene-eight count and raises its own image's alpha.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneEightDroppable : MonoBehaviour
{
    public GameObject ClothesSilhoutes;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if((other.gameObject.transform.parent.name == "ObjectsOnTable")&&(other.gameObject.name == this.name))
        {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
            Singleton<GameManager>.Instance.TotalObjectsInSceneEight -- ;
            other.gameObject.SetActive(false);
            Color color = GetComponent<Image>().color;
            color.a = 255;
            GetComponent<Image>().color = color;
        }
    }
}
