/*
 * Declares UploadTwitterDlgActor, UploadFacebookDlgActor and SNSAccountDlgActor, three HslActor
 * subclasses that each add no members.
 */
namespace Hsl.Actor.Tool
{
    using Hnc.Controls.Panels;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls;
    using HslAppModule;
    using HncParameterSetModule;

    class UploadTwitterDlgActor : HslActor
    {
     }

    class UploadFacebookDlgActor : HslActor
    {
     }

    class SNSAccountDlgActor : HslActor 
    {
     }
}
