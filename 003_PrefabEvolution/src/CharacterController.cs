/*
 * Drives the Animator's Speed and Jump parameters from keys: A walks, A with left shift runs, and
 * J while running sets Jump.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour {

	private float maxWalkSpeed = 1.0f;//最大行走速度
	private float maxRunSpeed = 3.0f;//最大奔跑速度

	private Animator _animator;

	private float speed;

	// Use this for initialization
	void Start () {

		_animator = GetComponent<Animator>();

	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKey(KeyCode.A))//按A移动
		{
			if(Input.GetKey(KeyCode.LeftShift))//按LeftShift加速
			{
				// Lerp by deltaTime eases speed toward the target: at 60 fps it closes about 1/60
				// of the remaining gap each frame.
				speed = Mathf.Lerp(speed,maxRunSpeed,Time.deltaTime);
				_animator.SetFloat("Speed",speed);

				if(Input.GetKey(KeyCode.J))//按J跳跃
				{
					_animator.SetBool("Jump",true);
				}
				else
				{
					_animator.SetBool("Jump",false);
				}
			}
			else
			{
				speed = Mathf.Lerp(speed,maxWalkSpeed,Time.deltaTime);
				_animator.SetFloat("Speed",speed);
				_animator.SetBool("Jump",false);
			}
		}
		else
		{
			// Releasing A drops speed to 0 at once, with no easing.
			speed = 0f;
			_animator.SetFloat("Speed",speed);
			_animator.SetBool("Jump",false);
		}

	}
}
