using Hnc.Office.Dlg;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls;

using Hsl.Define;
using HslAppModule;


namespace Hsl.Actor.Master {

    /// <summary>
    /// 每页幻灯片数目为1
    /// </summary>
    internal class SlideCount1Actor : HslActor {    

    }

    /// <summary>
    /// 每页幻灯片数目为2
    /// </summary>
    internal class SlideCount2Actor : HslActor {
    }


    /// <summary>
    /// 每页幻灯片数目为3
    /// </summary>
    internal class SlideCount3Actor : HslActor {

    }

    /// <summary>
    /// 每页幻灯片数目为4
    /// </summary>
    internal class SlideCount4Actor : HslActor {

    }

    /// <summary>
    /// 每页幻灯片数目为6
    /// </summary>
    internal class SlideCount6Actor : HslActor {

    }

    /// <summary>
    /// 每页幻灯片数目为9
    /// </summary>
    internal class SlideCount9Actor : HslActor {
    }

    /// <summary>
    /// 每页幻灯片数目为指定的
    /// </summary>
    internal class SlideCountOutlineActor : HslActor {
    }
}
