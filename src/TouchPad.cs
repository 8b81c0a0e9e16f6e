/*
 * Turns pointer drags on a UI Image into values for two named cross-platform virtual axes.
 * OnEnable registers or reuses the axes and OnDisable unregisters them. OnPointerDown records the
 * pad, pointer and start point, then LateUpdate turns each frame's movement into a screen-relative
 * delta that UpdateVirtualAxis scales and clamps. Drag state is static, so all pads share one
 * active drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.Assertions;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class TouchPad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
	public static bool isPaused=false;
	public string horizontalAxisName = "Horizontal";
	public string verticalAxisName = "Vertical";
	public float Xsensitivity = 1f;
	public float Ysensitivity = 1f;

	private CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis;
	private CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis;
	private UnityEngine.UI.Image image;
	private static bool IsDrag = false;
	private Vector2 EventDataLastPosition = Vector2.zero;
	private static int DraggedIdSwipeObject;
	private int EventDataID;
	public bool IsActionObject = false;

	public void Awake()
	{
		// LateUpdate does nothing unless this static flag is true, so any pad's Awake turns
		// processing on for every pad.
		isPaused = true;
		image = GetComponent<UnityEngine.UI.Image>();
	}


	public void OnEnable()
	{
		CreateVirtualAxis();
	}


	public void CreateVirtualAxis()
	{
		// create new axes based on axes names
		if(!CrossPlatformInputManager.AxisExists(horizontalAxisName))
		{
			m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
			CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
		}
		else
		{
			m_HorizontalVirtualAxis = CrossPlatformInputManager.VirtualAxisReference(horizontalAxisName);
		}

		if(!CrossPlatformInputManager.AxisExists(verticalAxisName))
		{
			m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
			CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
		}
		else
		{
			m_VerticalVirtualAxis = CrossPlatformInputManager.VirtualAxisReference(verticalAxisName);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		IsDrag = true;
		DraggedIdSwipeObject = gameObject.GetInstanceID();
		EventDataID = eventData.pointerId;
		// Stores the start point so the first LateUpdate delta measures movement since the press.
		EventDataLastPosition = TouchPosition();
	}

	private Vector2 TouchPosition()
	{
		foreach(Touch touch in Input.touches)
		{
			if(touch.fingerId == EventDataID) return touch.position;
		}
		return Input.mousePosition;
	}

	private void LateUpdate()
	{	
		if (!isPaused) return;//不為時停狀態就中斷

		if(!IsDrag)
		{
			UpdateVirtualAxis(Vector2.zero);
			return;
		}
		// While another pad owns the drag, this pad leaves the axes untouched.
		if(DraggedIdSwipeObject!=gameObject.GetInstanceID())return;

		Vector2 delta = TouchPosition() - EventDataLastPosition;
		// Dividing by screen size makes the delta a fraction of the screen, independent of
		// resolution.
		delta.x /= Screen.width;
		delta.y /= Screen.height;
		EventDataLastPosition = TouchPosition();
			
		UpdateVirtualAxis(delta);
	}

	private void UpdateVirtualAxis(Vector2 delta)
	{
		// Example: a drag of 0.1 screen widths becomes 0.6, stays under the 2.5 cap, then gives
		// 0.6 × 17 × 1.35 = 13.77 horizontally at sensitivity 1.
		delta *= 6f;

		if(delta.magnitude > 2.5f)
		{
			delta = delta.normalized * 2.5f;
		}
		// Per-frame moves under about 0.00033 of the screen count as no movement.
		if(delta.magnitude<0.002f)
		{
			delta = Vector2.zero;
		}

		delta *= 17f;
		m_HorizontalVirtualAxis.Update(delta.x * 1.35f*Xsensitivity);
		m_VerticalVirtualAxis.Update(delta.y * Ysensitivity);
	}


	public void OnPointerUp(PointerEventData eventData)
	{
		IsDrag = false;
		DraggedIdSwipeObject = -1;
	}


	public void OnDisable()
	{
		// remove the joysticks from the cross platform input
		if(CrossPlatformInputManager.AxisExists(horizontalAxisName))
		{
			CrossPlatformInputManager.UnRegisterVirtualAxis(horizontalAxisName);
		}
		if(CrossPlatformInputManager.AxisExists(verticalAxisName))
		{
			CrossPlatformInputManager.UnRegisterVirtualAxis(verticalAxisName);
		}
	}
}
