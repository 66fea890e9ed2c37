/*
 * Matches a dragged piece of clothing against this target by name and, on a match, swaps both
 * objects for their finished variants and lowers the SceneFive counter.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneFiveDroppable : MonoBehaviour 
{
	public GameObject ClothesOnTable1;
	public GameObject ClothesOnTable2;
	public string ObjectWithWhomCollided;

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.transform.parent.name == "ClothesOnTable1" || other.transform.parent.name == "ClothesOnTable2")
		{
			ObjectWithWhomCollided = other.name;
			// A match needs identical names; for example "Sock" meeting "Sock" activates "Socka"
			// under both parents and hides both originals.
			if (name == ObjectWithWhomCollided)
			{
				Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
				Singleton<GameManager>.Instance.TotalObjectsInSceneFive -= 1;
				transform.parent.transform.Find(name + "a").gameObject.SetActive(true);
				gameObject.SetActive(false);
				other.transform.parent.transform.Find(ObjectWithWhomCollided + "a").gameObject.SetActive(true);
				other.gameObject.SetActive(false);
				
			}
		}
	}
}
