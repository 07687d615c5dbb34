// Stand-in for the vendor framework's SplashScreen.
using System;
using System.Collections.Generic;

namespace Hnc.SplashScreen
{
    public class SplashScreen
    {
    }
}
