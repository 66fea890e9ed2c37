/*
 * Swaps clothing pieces in scene seven. NextClothe plays a folding sound, hides this piece and
 * shows the given one. NextStage pushes the SceneEight state.
 */
using UnityEngine;

public class SceneSevenDroppable : MonoBehaviour {

    public void NextClothe(GameObject newClothe) {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.ClothesFolding);
        this.gameObject.SetActive(false);
        newClothe.gameObject.SetActive(true);

    }

    public void NextStage() {
        Singleton<SoundManager>.Instance.PlayOneShots(Singleton<SoundManager>.Instance.Buttons[1]);
        Singleton<MenuManager>.Instance.PushMenu(GameManager.GameState.SceneEight);
    }
}
