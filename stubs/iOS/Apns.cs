// Stands in for the part of iOS that the app never calls but that calls the app: the registrar, which knows the
// classes by their [Register] names, and the delivery of a remote notification (APNs) to a running app: the
// notification service extension first, then the notification centre's delegate and the app delegate.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Foundation;
using UIKit;
using UserNotifications;

namespace Stubs.iOS
{
    public static class Registrar
    {
        /// <summary>The class registered under the name.</summary>
        public static Type Find(string name) => Registered().FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>().Name == name);

        /// <summary>The registered class of that kind (an extension's principal class).</summary>
        public static Type Find(Type kind) => Registered().FirstOrDefault(kind.IsAssignableFrom);

        static Type[] Registered() => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => !a.IsDynamic)
            .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
            .Where(t => t.IsClass && !t.IsAbstract && t.GetCustomAttribute<RegisterAttribute>() != null)
            .ToArray();
    }

    public static class Apns
    {
        /// <summary>
        /// A remote notification reaches the app while it runs; open: the person then taps it. False when the app
        /// never registered for remote notifications, so APNs has no token to send it to.
        /// </summary>
        public static bool Deliver(NSDictionary userInfo, bool open)
        {
            var app = UIApplication.SharedApplication;
            if (!app.IsRegisteredForRemoteNotifications)
                return false;
            var request = new UNNotificationRequest(Guid.NewGuid().ToString(), new UNNotificationContent(userInfo));
            var extension = Registrar.Find(typeof(UNNotificationServiceExtension));
            if (extension != null)
            {
                // Content the extension hands back replaces the original; if it hands back none, iOS shows the original.
                var content = request.Content;
                ((UNNotificationServiceExtension)Activator.CreateInstance(extension)).DidReceiveNotificationRequest(request, changed => content = changed ?? content);
                request = new UNNotificationRequest(request.Identifier, content);
            }
            var notification = new UNNotification(request);
            var center = UNUserNotificationCenter.Current;
            Call(center.Delegate, "WillPresentNotification", center, notification, (Action<UNNotificationPresentationOptions>)(options => { }));
            app.Delegate?.DidReceiveRemoteNotification(app, userInfo, result => { });
            if (open && center.AlertsAllowed)
                Call(center.Delegate, "DidReceiveNotificationResponse", center, new UNNotificationResponse(notification), (Action)(() => { }));
            return true;
        }

        /// <summary>An optional protocol method: called when the delegate has it.</summary>
        static void Call(object target, string name, params object[] args)
        {
            var method = target?.GetType().GetMethod(name, args.Select(a => a.GetType()).ToArray());
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }
}
