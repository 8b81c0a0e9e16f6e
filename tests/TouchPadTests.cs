/*
 * Runs TouchPad through Program's helpers and checks the shared Horizontal and Vertical axes:
 * registered on creation, set by drags, zeroed after release, removed on disable. The axis table
 * and TouchPad.isPaused are static, so the one test that clears isPaused sets it back to true.
 */
using UnityEngine.EventSystems;
using Xunit;
using static Program;
using static UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager;

// Static state: one class, and each test disables its pads.
public class TouchPadTests
{
	static void Disable(params TouchPad[] pads)
	{
		pads[0].OnPointerUp(new PointerEventData());
		foreach (var pad in pads)
			pad.gameObject.SendMessage("OnDisable");
	}

	[Fact]
	public void EnableRegistersAxesAndASecondPadReusesThem()
	{
		var pad = CreatePad();
		Assert.True(AxisExists("Horizontal") && AxisExists("Vertical"));
		// Creating this pad would throw if it registered the axes again, since the stub's
		// RegisterVirtualAxis rejects duplicates.
		var other = CreatePad();
		PointerDown(other, 400, 300);
		Frame(other, 480, 360);
		Assert.Equal(10.2, GetAxis("Vertical"), 0.01);
		Disable(pad, other);
	}

	[Fact]
	public void DragFeedsOnlyTheDraggedPadScaledCappedAndDeadZonedWhilePaused()
	{
		var pad = CreatePad();
		var other = CreatePad();
		PointerDown(pad, 400, 300);
		Frame(other, 480, 300);
		Assert.Equal(0, GetAxis("Horizontal"));
		Frame(pad, 2000, 300);
		Assert.Equal(57.37, GetAxis("Horizontal"), 0.01);
		// A 0.2 move since the last frame is expected to fall in the dead zone.
		Frame(pad, 2000.2f, 300);
		Assert.Equal(0, GetAxis("Horizontal"));
		TouchPad.isPaused = false;
		Frame(pad, 2100, 300);
		TouchPad.isPaused = true;
		Assert.Equal(0, GetAxis("Horizontal"));
		// With pointerId -1 the test expects the pad to follow Input.mousePosition, so the 80-unit
		// mouse move counts while the touch sits at 0,0.
		pad.OnPointerDown(new PointerEventData { pointerId = -1 });
		UnityEngine.Input.mousePosition.x += 80;
		Frame(pad, 0, 0);
		Assert.Equal(13.77, GetAxis("Horizontal"), 0.01);
		Disable(pad, other);
	}

	[Fact]
	public void ReleaseSetsTheAxesToZeroOnTheNextFrame()
	{
		var pad = CreatePad();
		PointerDown(pad, 400, 300);
		Frame(pad, 480, 300);
		pad.OnPointerUp(new PointerEventData());
		Frame(pad, 560, 300);
		Assert.Equal(0, GetAxis("Horizontal"));
		Disable(pad);
	}

	[Fact]
	public void DisableUnregistersTheAxes()
	{
		Disable(CreatePad());
		Assert.False(AxisExists("Horizontal") || AxisExists("Vertical"));
	}
}
