/*
 * Holds an authored bounding box for a UI element and lines up sibling elements by those boxes.
 * The edge and center properties change one coordinate of m_bounds. Align gathers the UIBounds
 * under a root, sorts them by GameObject name and spaces them along one axis. The row or column is
 * centered on the root's local origin, with padding between neighbours.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBounds : MonoBehaviour
{
	public enum AlignType
	{
		HCenter,
		VCenter,
	}

	public Bounds m_bounds;

	public float Left
	{
		// Setting an edge keeps the opposite edge fixed and changes the size, while setting a
		// center moves the box and keeps its size.
		get { return m_bounds.min.x; }
		set
		{
			Vector3 min = m_bounds.min;
			min.x = value;
			m_bounds.min = min;
		}
	}

	public float Right
	{
		get { return m_bounds.max.x; }
		set
		{
			Vector3 max = m_bounds.max;
			max.x = value;
			m_bounds.max = max;
		}
	}

	public float Top
	{
		get { return m_bounds.max.y; }
		set
		{
			Vector3 max = m_bounds.max;
			max.y = value;
			m_bounds.max = max;
		}
	}

	public float Bottom
	{
		get { return m_bounds.min.y; }
		set
		{
			Vector3 min = m_bounds.min;
			min.y = value;
			m_bounds.min = min;
		}
	}

	public float HCenter
	{
		get { return m_bounds.center.x; }
		set
		{
			Vector3 center = m_bounds.center;
			center.x = value;
			m_bounds.center = center;
		}
	}

	public float VCenter
	{
		get { return m_bounds.center.y; }
		set
		{
			Vector3 center = m_bounds.center;
			center.y = value;
			m_bounds.center = center;
		}
	}

	void Start()
	{
	}

	void Update()
	{
	}

	public static void Align(Transform transRoot, bool includeInactive, float padding, AlignType type)
	{
		switch (type)
		{
			case AlignType.HCenter:
				AlignHCenter(transRoot, includeInactive, padding);
				break;
			case AlignType.VCenter:
				AlignVCenter(transRoot, includeInactive, padding);
				break;
			default:
				break;
		}
	}

	static List<UIBounds> GetUIBoundsComponents(Transform transRoot, bool includeInactive, bool sort)
	{
		// Get UIBounds under transRoot
		UIBounds[] uiBoundsComponents = transRoot.GetComponentsInChildren<UIBounds>(includeInactive);
		if (uiBoundsComponents == null || uiBoundsComponents.Length == 0)
		{
			return new List<UIBounds>();
		}
		List<UIBounds> uiBoundsList = new List<UIBounds>();
		uiBoundsList.AddRange(uiBoundsComponents);
		if (sort)
		{
			uiBoundsList.Sort(SortByName);
		}
		return uiBoundsList;
	}

	static int SortByName(UIBounds a, UIBounds b)
	{
		// Sorting by name makes the order independent of hierarchy order.
		return string.Compare(a.gameObject.name, b.gameObject.name);
	}

	static void AlignHCenter(Transform transRoot, bool includeInactive, float padding)
	{
		List<UIBounds> uiBoundsList = GetUIBoundsComponents(transRoot, includeInactive, true);
		if (uiBoundsList.Count == 0)
		{
			return;
		}

		float childTotalWidth = 0.0f;
		for (int i = 0; i < uiBoundsList.Count; ++i)
		{
			childTotalWidth += uiBoundsList[i].m_bounds.size.x;
		}
		// Padding appears only between neighbours, so n items add n - 1 gaps.
		childTotalWidth += (uiBoundsList.Count - 1) * padding;

		float left = -(childTotalWidth / 2.0f);
		// Change children localPosition.x
		for (int i = 0; i < uiBoundsList.Count; ++i)
		{
			Bounds cbs = uiBoundsList[i].m_bounds;
			Transform ctrans = uiBoundsList[i].transform;

			// ctrans.localPosition.x = left - cbs.min.x
			float dx = left - cbs.min.x;
			TransformUtil.SetLocalX(ctrans, dx);

			left += cbs.size.x + padding;
		}
	}

	static void AlignVCenter(Transform transRoot, bool includeInactive, float padding)
	{
		List<UIBounds> uiBoundsList = GetUIBoundsComponents(transRoot, includeInactive, true);
		if (uiBoundsList.Count == 0)
		{
			return;
		}

		float childTotalHeight = 0.0f;
		for (int i = 0; i < uiBoundsList.Count; ++i)
		{
			UIBounds child = uiBoundsList[i];
			childTotalHeight += child.m_bounds.size.y;
		}
		childTotalHeight += (uiBoundsList.Count - 1) * padding;

		// Despite its name, this value starts at the lowest edge and climbs.
		float top = -(childTotalHeight / 2.0f);
		// Change children localPosition.y
		for (int i = (uiBoundsList.Count - 1); i >= 0; --i)
		{
			Bounds cbs = uiBoundsList[i].m_bounds;
			Transform ctrans = uiBoundsList[i].transform;

			// ctrans.localPosition.y = top - cbs.min.y
			float dy = top - cbs.min.y;
			TransformUtil.SetLocalY(ctrans, dy);

			top += cbs.size.y + padding;
		}
	}
}
