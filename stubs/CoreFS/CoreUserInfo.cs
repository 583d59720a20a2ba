// Stand-in for the CoreFS framework's signed-in user (CoreFS.SA06.CoreUserInfo): the user id, shift
// code and crew code that the shell hands to a screen.
namespace CoreFS.SA06
{
    public class CoreUserInfo
    {
        private readonly string userId;
        private readonly string userOrder;
        private readonly string userGroup;

        public CoreUserInfo(string userId, string userOrder, string userGroup)
        {
            this.userId = userId;
            this.userOrder = userOrder;
            this.userGroup = userGroup;
        }

        public string GetUserID()
        {
            return this.userId;
        }

        public string GetUserOrder()
        {
            return this.userOrder;
        }

        public string GetUserGroup()
        {
            return this.userGroup;
        }
    }
}
