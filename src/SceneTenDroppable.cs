/*
 * Handles a tap on one memory-match tile. Shared GameManager state coordinates all tiles.
 * CheckOnce means one tile is face up and waiting, CheckTwice means a mismatched pair is showing,
 * and PreviousItem is the waiting tile. TileBacks holds one cover per tile with the tile's name. A
 * second tap compares sprites. A match counts down TotalObjectsInSceneTen and disables both
 * buttons. A mismatch uncovers both, then Peek re-covers them after 0.3 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneTenDroppable : MonoBehaviour {

    public GameObject TileBacks;
    public bool InvokeCheck = false;

    public void TilePressed() {
        // InvokeCheck blocks further taps on this tile while its own Peek is still pending.
        if (InvokeCheck == false) {
            if (Singleton<GameManager>.Instance.CheckOnce == false && Singleton<GameManager>.Instance.CheckTwice == false) {
                Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
                Singleton<GameManager>.Instance.CheckOnce = true;
                TileBacks.transform.Find(this.name).gameObject.SetActive(false);
                Singleton<GameManager>.Instance.PreviousItem = this.gameObject;
            } else if (Singleton<GameManager>.Instance.CheckOnce == true && Singleton<GameManager>.Instance.CheckTwice == false) {
                // Tapping the face-up tile again does nothing, and CheckOnce stays set.
                if (Singleton<GameManager>.Instance.PreviousItem != this.gameObject) {
                    // Sprites are compared as Unity objects, so a pair matches only when both
                    // Images use the same Sprite asset.
                    if (this.gameObject.GetComponent<Image>().sprite == Singleton<GameManager>.Instance.PreviousItem.gameObject.GetComponent<Image>().sprite) {
                        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.SuccessSound);
                        Singleton<GameManager>.Instance.TotalObjectsInSceneTen--;
                        //Backs of the buttons set to false
                        TileBacks.transform.Find(this.name).gameObject.SetActive(false);
                        //Button disabled
                        Singleton<GameManager>.Instance.PreviousItem.gameObject.GetComponent<Button>().enabled = false;
                        this.gameObject.GetComponent<Button>().enabled = false;
                        // PreviousItem is left pointing at the matched tile, but the next first
                        // tap overwrites it.
                        Singleton<GameManager>.Instance.CheckOnce = false;
                    } else {
                        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.ErrorSound);
                        InvokeCheck = true;
                        // Holds every tile until Peek, so no third tile is compared with this pair.
                        Singleton<GameManager>.Instance.CheckTwice = true;
                        TileBacks.transform.Find(Singleton<GameManager>.Instance.PreviousItem.gameObject.name).gameObject.SetActive(false);
                        TileBacks.transform.Find(this.name).gameObject.SetActive(false);
                        // Peek runs on this second tile and reads PreviousItem. CheckTwice keeps
                        // both branches above from changing PreviousItem before Peek clears it.
                        Invoke("Peek", 0.3f);
                    }
                }
            }
        }
    }

    // Wait for a moment
    public void Peek() {
        //Cards are Back the face
        TileBacks.transform.Find(this.name).gameObject.SetActive(true);
        TileBacks.transform.Find(Singleton<GameManager>.Instance.PreviousItem.gameObject.name).gameObject.SetActive(true);
        //Reset the Globals
        Singleton<GameManager>.Instance.CheckOnce = false;
        Singleton<GameManager>.Instance.CheckTwice = false;
        InvokeCheck = false;
    }
}
