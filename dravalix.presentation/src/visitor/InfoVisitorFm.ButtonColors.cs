/*
 * Holds two members of the visitor form: one gives ten of its ColorButtons a shared blue scheme,
 * and the other is the form's Dispose override. Each button gets the same four values: back and
 * button color (55, 66, 185), a lighter (102, 158, 255) while pressed, and black text while
 * pressed. Dispose frees the form's component container when called with disposing true, then
 * hands on to the base class in every case.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.socket;

namespace dravalix.presentation.view.visitor
{
    public partial class InfoVisitorFm
    {
        /// <summary>
        /// 将UNIS_Basic各个button改变颜色
        /// </summary>
        private void ChangedBtnColor_DRAVALIX_Basic()
        {
            // The three picture buttons (add, delete, capture) come first; every block below sets
            // the same four properties in the same order.
            this.btnAddPicture.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnAddPicture.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnAddPicture.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnAddPicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnDeletePicture.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeletePicture.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeletePicture.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnDeletePicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnCapturePicture.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnCapturePicture.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnCapturePicture.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnCapturePicture.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // The search and finish buttons follow with identical values; a button left out of
            // this method keeps the colors it had before.
            this.btnVisitorSearch.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnVisitorSearch.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnVisitorSearch.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnVisitorSearch.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnFinish.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnFinish.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnFinish.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnFinish.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnEnroll.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnEnroll.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnEnroll.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnEnroll.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // The fingerprint buttons (enroll, delete) and the three card buttons (read, add,
            // delete) get the same values as the rest.
            this.btnDeleteFinger.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeleteFinger.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeleteFinger.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnDeleteFinger.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnReadCard.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnReadCard.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnReadCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnAddCard.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnAddCard.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnAddCard.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnAddCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // Delete card is the tenth and last button; changing the scheme means changing each
            // value in all ten blocks.
            this.btnDeleteCard.BackColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeleteCard.ButtonColor = System.Drawing.Color.FromArgb(55, 66, 185);
            this.btnDeleteCard.ButtonDownColor = System.Drawing.Color.FromArgb(102, 158, 255);
            this.btnDeleteCard.ButtonTextDownColor = System.Drawing.Color.FromArgb(0, 0, 0);
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components may be null when the form created no component container, so it is
            // checked first; with disposing false, as from a finalizer, managed objects are left
            // alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, including when components is null or disposing is false, so the
            // base form's cleanup is not skipped.
            base.Dispose(disposing);
        }
    }
}
