/*
 * List and grid layout modes; list, being member zero, is default(CurrentLayout).
 */
namespace WelveTia.Helper
{
    public enum CurrentLayout
    {
        list,//default
        grid
    }
}
