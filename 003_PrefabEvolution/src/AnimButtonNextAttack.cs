/*
 * Click handler that uses m_animType to choose what to play. Attack replays AnimMgr's current
 * attack; NextAttack and PrevAttack first step the wrapping attack index and then play.
 */
using UnityEngine;

public class AnimButtonNextAttack : MonoBehaviour {

	public AnimType m_animType;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClick()
	{
		switch(m_animType)
		{
			case AnimType.Attack:

				AnimMgr.GetInstance().PlayCurAttack();

				break;

			case AnimType.NextAttack:

				AnimMgr.GetInstance().NextAttackIndex();

				AnimMgr.GetInstance().PlayCurAttack();
					
				break;


			case AnimType.PrevAttack:

                AnimMgr.GetInstance().PrevAttackIndex();

				AnimMgr.GetInstance().PlayCurAttack();

				break;
		}
	}


}
