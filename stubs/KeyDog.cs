// 替身(stand-in): 软件加密锁(USB dongle)的驱动。
// 真实的加密锁是硬件, 这台机器上没有; 这个替身永远找不到加密锁。
namespace Lift
{
    static class KeyDog
    {
        /// <summary>查找加密锁: 没有硬件, 总是 false</summary>
        public static bool Find()
        {
            return false;
        }
    }
}
