/*
 * Shows the pit fight difficulty buttons the player has unlocked, judged by boss fight progress 0
 * against named thresholds. It also rebuilds the navigable section so it holds only the shown
 * buttons.
 */
using UnityEngine;

public class PitFightScreenItems : MonoBehaviour 
{
		public UINavigableElement btnLowerElement;
		public UINavigableElement btnMiddleElement;
		public UINavigableElement btnHigherElement;
		
		public GameObject btnMiddle;
		public GameObject btnHigher;
		public UINavigableSection section;

		void OnEnable()
		{
			// Order matters: the veteran check runs second and, when unlocked, replaces the array
			// built by the professional check with all three elements; otherwise the professional
			// result stands.
			UnlockPitFightProfessional();
			UnlockPitFightVeteran();
		}

		private void UnlockPitFightProfessional()
		{
			if (PlayerDataMgr.Instance.GetBossFightProgress (0) >= UnlockFightMgr.Instance.GetUnlockFigthNumber("PitFightProfessional"))
			{
				btnMiddle.gameObject.SetActive(true);
				// Each branch assigns a new array, so elements never keep stale entries from a
				// previous enable.
				section.elements = new UINavigableElement[2];
				section.elements[0] = btnLowerElement;
				section.elements[1] = btnMiddleElement;
			}
			else
			{
				section.elements = new UINavigableElement[1];
				section.elements[0] = btnLowerElement;
				btnMiddle.SetActive(false);
			}
		}

		private void UnlockPitFightVeteran()
		{
			if (PlayerDataMgr.Instance.GetBossFightProgress (0) >= UnlockFightMgr.Instance.GetUnlockFigthNumber("PitFightVeteran"))
			{
				btnHigher.SetActive(true);
				section.elements = new UINavigableElement[3];
				section.elements[0] = btnLowerElement;
				section.elements[1] = btnMiddleElement;
				section.elements[2] = btnHigherElement;
			}
			else
			{
				btnHigher.SetActive(false);
			}
		}

}
