using System;
using System.Linq;
using System.Reflection;
using Hnc.Controls;
using Hnc.Controls.Manager;

namespace Hcl.Actor
{
    /// <summary>
    /// Makes the actor of a command: the class named after the command with "Actor" added
    /// (DataSortDlg gives DataSortDlgActor). A dialog command without its own actor class gets a
    /// plain HclDlgActor; any other command with an engine action gets a plain HclParamActor, which
    /// hands the action's set to the engine.
    /// </summary>
    public class HclActorFactory : IActorFactory
    {
        public IActor Create(Command command)
        {
            HclCommand hclCommand = command as HclCommand;
            if (hclCommand == null)
            {
                return null;
            }

            string actorName = hclCommand.Name + "Actor";
            Type[] types;
            try
            {
                types = typeof(HclActorFactory).Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Types whose base classes cannot be loaded here are left out; actors are not among them.
                types = e.Types;
            }
            Type type = types.FirstOrDefault(t => t != null && t.Name == actorName && typeof(IActor).IsAssignableFrom(t) && !t.IsAbstract);
            if (type != null)
            {
                return Activator.CreateInstance(type, true) as IActor;
            }
            if (!string.IsNullOrEmpty(hclCommand.DlgName))
            {
                return new HclDlgActor();
            }
            if (hclCommand.ActionId > 0)
            {
                return new HclParamActor();
            }
            return null;
        }
    }
}
