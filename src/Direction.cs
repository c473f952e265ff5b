/// <summary>
/// Three directions whose declaration order gives Forward 0, Right 1 and Up 2.
/// </summary>
public enum Direction
{
    Forward,
    Right,
    Up,
}
