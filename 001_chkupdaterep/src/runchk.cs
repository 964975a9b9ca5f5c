/*
 * Declares the runchk class in the chk_update_rep namespace; it has no members.
 */
namespace chk_update_rep
{
    class runchk
     {
    }
}
