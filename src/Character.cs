/*
 * Character selection item. When the inherited isLocked is false, it stores selection index 2 and
 * opens the treatment scene; otherwise it opens the store panel. Both paths play the click sound.
 */
using UnityEngine;

public class Character : BaseItem
{
	public GameObject lock_image;

	public void CharacterClicked()
	{
		if (!isLocked) {
						Singleton<GameManager> .Instance.characterSelectionIndex = 2;
						Singleton<SoundManager> .Instance.PlayButtonClickSound ();
						GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PlayTreatmentScene);
		} else {
            Singleton<SoundManager>.Instance.PlayButtonClickSound();
                 GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.StorePanel);
		}
	}

	public void InitializeItem()
	{

	}
}
