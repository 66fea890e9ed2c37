/*
 * Lets a basket accept dragged room objects: toys only into the purple basket and clothes only
 * into the yellow one. OnTriggerEnter2D records a matching object and sets IsRightObject. OnDrop,
 * called later when the item is released, hides the dragged copy, reveals the basket's copy with
 * the same name and decrements the scene-one object count. A pair is matched by the name of the
 * object's parent and the name of this basket.
 */
using UnityEngine;

public class Droppable : MonoBehaviour
{
    public GameObject basket;
    public bool IsRightObject = false;
    protected string nameOfHitObject;
    protected GameObject hittingGameobject;

    /// <summary>
    /// Does nothing unless a matching trigger entry came first, since hittingGameobject is only
    /// assigned together with IsRightObject.
    /// </summary>
    public void OnDrop()
    {
        if (IsRightObject)
        {
            if (hittingGameobject.transform.parent.name == "ToysInRoom" )
            {
                if (basket.name == "PurpleBasketFront")
                {
                    IsRightObject = false;
                    hittingGameobject.SetActive(false);
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
                    nameOfHitObject = hittingGameobject.name;
                    // The basket's display group must hold a child named exactly like the dropped
                    // object, or Find returns null and this line throws.
                    basket.transform.Find("PurpleBasketToys").Find(nameOfHitObject).gameObject.SetActive(true);
                    Singleton<GameManager>.Instance.TotalObjectsInSceneOne = Singleton<GameManager>.Instance.TotalObjectsInSceneOne - 1;
                }
            }
            else if(hittingGameobject.transform.parent.name == "ClothesInRoom")
            {
                if(basket.name == "YellowBasketFront")
                {
                    IsRightObject = false;
                    hittingGameobject.SetActive(false);
                    Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Placingsound);
                    nameOfHitObject = hittingGameobject.name;
                    basket.transform.Find("YellowBasketClothes").Find(nameOfHitObject).gameObject.SetActive(true);
                    Singleton<GameManager>.Instance.TotalObjectsInSceneOne = Singleton<GameManager>.Instance.TotalObjectsInSceneOne - 1;
                }
            }
        }
    }

    /// <summary>
    /// An entry that doesn't match leaves the flag and the recorded object as they were.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.transform.parent.name == "ToysInRoom")
        {
            if (basket.name == "PurpleBasketFront")
            {
                IsRightObject = true;
                hittingGameobject = other.gameObject;
            }
        }
        else if(other.gameObject.transform.parent.name == "ClothesInRoom")
        {
            if (basket.name == "YellowBasketFront")
            {
                IsRightObject = true;
                hittingGameobject = other.gameObject;
            }
        }
    }
}
