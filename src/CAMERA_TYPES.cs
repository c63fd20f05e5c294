/// <summary>
/// The match camera's views; CameraManager opens every match on SHOW_PITCH.
/// </summary>
public enum CAMERA_TYPES
{
	SHOW_PITCH
}
