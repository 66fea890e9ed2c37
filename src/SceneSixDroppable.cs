/*
 * Ironing-board trigger for scene six. A piece whose parent is named UnpressedClothes is taken
 * only while no ironing is under way. It is then hidden and this object's child of the same name
 * is shown. Finally IsIroning is set and the first eight basket children are locked.
 */
using UnityEngine;
using UnityEngine.UI;
public class SceneSixDroppable : MonoBehaviour {

    public GameObject BasketClothes;

    public void OnTriggerEnter2D(Collider2D other) {
        if (other.transform.parent.name == "UnpressedClothes"  && !Singleton<GameManager>.Instance.IsIroning) {
            Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
            // Each draggable piece needs a child of exactly the same name under this object.
            // Otherwise Find returns null and reading gameObject throws.
            var newClothe = transform.Find(other.name).gameObject;
            other.gameObject.SetActive(false);
            newClothe.SetActive(true);
            Singleton<GameManager>.Instance.IsIroning = true;
            
            //disabled all the button from lower
            for (int i = 0; i < 8; i++) {
                BasketClothes.transform.GetChild(i).gameObject.GetComponent<UIDragObject>().enabled = false;
                BasketClothes.transform.GetChild(i).gameObject.GetComponent<ToolController>().enabled = false;
                BasketClothes.transform.GetChild(i).gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
