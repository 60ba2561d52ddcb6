/*
 * IDX constants take implicit values from 0 for MKEY_MARK to 9 for MKEY_UUID.
 */
namespace dravalix.presentation.view.menu
{
    internal enum IDX { MKEY_MARK, MKEY_UID, MKEY_NAME, MKEY_TEL, MKEY_ISSUECOUNT, MKEY_PERIOD, MKEY_AUTO, MKEY_STATUS, MKEY_KEYNO, MKEY_UUID }
}
