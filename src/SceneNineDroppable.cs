/*
 * Acts as a toy slot: a same-named toy from BasketToys is hidden, this slot's Image alpha is
 * raised, and the SceneNine counter drops by one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneNineDroppable : MonoBehaviour 
{

	public void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.transform.parent.name == "BasketToys")
		{
			if (other.gameObject.name == gameObject.name)
			{
				Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
				Singleton<GameManager>.Instance.TotalObjectsInSceneNine -= 1;
				other.gameObject.SetActive(false);
				Color currentColor = GetComponent<Image>().color;
				currentColor.a = 255f;
				GetComponent<Image>().color = currentColor;
			}
		}
	}
}
