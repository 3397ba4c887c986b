/// <summary>
/// Plain holder of a frame count and a loop flag, both set by the constructor.
/// </summary>
internal class CounterData
{
  public int frames;
  public bool isLoop;
  
  public CounterData (int f , bool l)
  {
    frames = f;
    isLoop = l;
  }
}
