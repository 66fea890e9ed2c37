/*
 * Acts as a hanging slot: a same-named cloth from LaundryClothes fills it and lowers the SceneFour
 * counter, while any cloth from AfterDryingClothes is collected and raises it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneFourDroppable : MonoBehaviour 
{
	public string NameOfToBeHangedCloth;
	public GameObject DriedClothesInLaundry;
	public void OnTriggerEnter2D(Collider2D other)
	{
		// Set on every trigger before any parent check, so it holds the last collider's name.
		NameOfToBeHangedCloth = other.gameObject.name;
		if (other.gameObject.transform.parent.name == "LaundryClothes")
		{
			if (name == NameOfToBeHangedCloth )
			{
				Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
				Singleton<GameManager>.Instance.TotalObjectsInSceneFour -= 1;
				other.gameObject.SetActive(false);
				Color currentColor = GetComponent<SpriteRenderer>().color;
				currentColor.a = 255f;
				GetComponent<SpriteRenderer>().color = currentColor;
			}
		}
		// No name check here: any dried cloth counts, and DriedClothesInLaundry needs a child
		// named like the dropped cloth.
		if (other.gameObject.transform.parent.name == "AfterDryingClothes")
		{
			Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
			Singleton<GameManager>.Instance.TotalObjectsInSceneFour += 1;
			other.gameObject.SetActive(false);
			DriedClothesInLaundry.transform.Find(NameOfToBeHangedCloth).gameObject.SetActive(true);
			
		}
	}
}
