using Unity;
namespace UserInfo
{
    public class UserUnitySingleton
    {
        private static IUnityContainer container;
        /*
        * This function is use to get the DAL instance of type T from the Unity container
        */
        public static T GetInstanceDAL<T>()
        {
            if (container == null)
            {
                container = new UnityContainer();
                container.RegisterType<IUser, UserDAL>();
            }
            // Only IUser is registered, and each call builds a new UserDAL.
            return container.Resolve<T>();
        }
    }
}
