/*
 * Enumerates the mini items, Flower at 0 and Egg at 1, beside Undefined.
 */
namespace SpaceProtocol.Client
{
  public enum MiniItem
  {
    Undefined = -127,
    Flower = 0,
    Egg = 1,
  }
}
