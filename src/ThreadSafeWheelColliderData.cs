/// <summary>
/// A wheel's collider data as read off the main thread.
/// </summary>
internal class ThreadSafeWheelColliderData
{
}
