/*
 * Inspector settings for one UIBounds.Align call: axis, gap and whether inactive children count.
 */
using UnityEngine;

public class UIBoundsParam : MonoBehaviour
{
	public UIBounds.AlignType m_type;

	public float m_padding;

	public bool m_includeInactive;
}
