/*
 * Declares serializable option sets, mostly for image effects (anti-aliasing, bloom, depth of
 * field, lens flare, sun shafts, color correction, edge detection), plus touch-control states,
 * camera rotation input and HUD parts; Serializable lets Unity store fields of these types.
 */
using System;

[Serializable]
public enum AAMode
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

[Serializable]
public enum BloomScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum BokehDestination
{
	/// <summary>
	/// BackgroundAndForeground is 3, which equals Background (1) OR Foreground (2), and there is no
	/// member with value 0.
	/// </summary>
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}

[Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1,
}

[Serializable]
public enum ConstraintAxis
{
	X = 0,
	Y = 1,
	Z = 2,
}

[Serializable]
public enum ControlState
{
	WaitingForFirstTouch = 0,
	WaitingForSecondTouch = 1,
	MovingCharacter = 2,
	WaitingForMovement = 3,
	ZoomingCamera = 4,
	RotatingCamera = 5,
	WaitingForNoFingers = 6,
}

[Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}

[Serializable]
public enum DofBlurriness
{
	/// <summary>
	/// The values are 1, 2 and 4, not consecutive, so an integer such as 3 cast to this type
	/// matches no name.
	/// </summary>
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

[Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}

[Serializable]
public enum EdgeDetectMode
{
	Thin = 0,
	Thick = 1,
}

[Serializable]
public enum GUIComponent
{
	Health = 0,
	Bullet = 1,
	Clip = 2,
	Init = 3,
}

[Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

[Serializable]
public enum LensflareStyle34
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}

[Serializable]
public enum RotateC
{
	Classic = 0,
	Accelerometer = 1,
	gyroscope = 2,
}

[Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

[Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

[Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}
