/*
 * Gives the employee form's sixteen action buttons one shared colour scheme, and frees the form's
 * components when it is disposed. ChangeDRAVALIXBasicButton sets the same four colour properties
 * on each button in turn. Every listed button ends up with the same resting background, a lighter
 * pressed background and black pressed text. Buttons not listed here keep their current colours.
 * Dispose frees the components container only on an explicit dispose, then always passes on to the
 * base form's disposal.
 */
using System.Windows.Forms;
using System.Drawing;
using DirectShowLib;
using DirectShowLib.SBE;
using System.IO.Ports;
using dravalix.controls;
using dravalix.datamodel;
using dravalix.common;
using XPExplorerBar;

namespace dravalix.presentation.view.employee
{
    public partial class InfoEmployeeFm_Basic : BasicStyle3Fm_Basic
    {
        /// <summary>
        /// 按钮更改颜色
        /// </summary>
        #region ChangeDRAVALIXBasicButton
        private void ChangeDRAVALIXBasicButton()
        {
            //批量添加图片
            this.btnAddPicture.BackColor = Color.FromArgb(55, 66, 185);
            // BackColor is the control's standard background and ButtonColor is the custom
            // button's own resting colour. Both get the same (55, 66, 185), so the two agree; a
            // theme change has to update both lines in every block.
            this.btnAddPicture.ButtonColor = Color.FromArgb(55, 66, 185);
            // The pressed background (102, 158, 255) is lighter than the resting (55, 66, 185) in
            // each channel, so a click gives a visible change.
            this.btnAddPicture.ButtonDownColor = Color.FromArgb(102, 158, 255);
            // Text turns black (0, 0, 0) while pressed, which stands out on the light pressed
            // background. The resting text colour is not touched by this method.
            this.btnAddPicture.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //批量删除选中图片
            this.btnDeletePicture.BackColor = Color.FromArgb(55, 66, 185);
            // Each block writes only to its own button, so the order of the blocks has no effect
            // on the result.
            this.btnDeletePicture.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnDeletePicture.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnDeletePicture.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //抓取面部照片
            this.btnCapturePicture.BackColor = Color.FromArgb(55, 66, 185);
            this.btnCapturePicture.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnCapturePicture.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnCapturePicture.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //初始化远端密码
            this.btnInitRemotePwd.BackColor = Color.FromArgb(55, 66, 185);
            this.btnInitRemotePwd.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnInitRemotePwd.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnInitRemotePwd.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //对讲终端
            this.btnVoip.BackColor = Color.FromArgb(55, 66, 185);
            this.btnVoip.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnVoip.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnVoip.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //指纹登录
            this.btnEnroll.BackColor = Color.FromArgb(55, 66, 185);
            this.btnEnroll.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnEnroll.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnEnroll.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //删除指纹数据
            this.btnDeleteFinger.BackColor = Color.FromArgb(55, 66, 185);
            this.btnDeleteFinger.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnDeleteFinger.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnDeleteFinger.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //胁迫指纹
            this.btnDuress.BackColor = Color.FromArgb(55, 66, 185);
            this.btnDuress.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnDuress.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnDuress.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //从指纹设备上获取指纹
            this.btnEnrollFromTerminal.BackColor = Color.FromArgb(55, 66, 185);
            this.btnEnrollFromTerminal.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnEnrollFromTerminal.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnEnrollFromTerminal.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //读卡
            this.btnReadCard.BackColor = Color.FromArgb(55, 66, 185);
            this.btnReadCard.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnReadCard.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnReadCard.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //绑定卡片
            this.btnAddCard.BackColor = Color.FromArgb(55, 66, 185);
            this.btnAddCard.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnAddCard.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnAddCard.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //从设备提取卡
            this.btnReadCardFromT.BackColor = Color.FromArgb(55, 66, 185);
            this.btnReadCardFromT.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnReadCardFromT.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnReadCardFromT.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //解绑卡片
            this.btnDeleteCard.BackColor = Color.FromArgb(55, 66, 185);
            this.btnDeleteCard.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnDeleteCard.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnDeleteCard.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //注册面孔
            this.btnRegFace.BackColor = Color.FromArgb(55, 66, 185);
            this.btnRegFace.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnRegFace.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnRegFace.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //下载面孔
            this.btnAddFace.BackColor = Color.FromArgb(55, 66, 185);
            this.btnAddFace.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnAddFace.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnAddFace.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

            //注销面孔
            this.btnDeleteFace.BackColor = Color.FromArgb(55, 66, 185);
            // This is the last of the sixteen blocks. A button added to the form needs its own
            // four-line block here, or it keeps its default colours and stands out from the rest.
            this.btnDeleteFace.ButtonColor = Color.FromArgb(55, 66, 185);
            this.btnDeleteFace.ButtonDownColor = Color.FromArgb(102, 158, 255);
            this.btnDeleteFace.ButtonTextDownColor = Color.FromArgb(0, 0, 0);

        }
        #endregion
        #region Dispose

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, meaning an explicit Dispose
            // call; a finalizer pass must not touch other managed objects. The null check covers a
            // form whose designer created no container.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component registered in it, so those
                // components need no separate cleanup.
                components.Dispose();
            }

            // Base disposal runs in both cases and runs last, so the base form still releases its
            // own handle and child controls after this form's components are gone.
            base.Dispose(disposing);
        }
        #endregion
    }
}
