/*
 * Adds to the form a nested delegate type for void methods taking a JOB and an integer id.
 */
using System.Windows.Forms;
using dravalix.common;
using dravalix.controls;
using dravalix.datamodel;

namespace dravalix.presentation.view.visitor
{
    public partial class InfoVisitorFm : BasicStyle3Fm
    {
        public delegate void UpdateDelegate(JOB info, int id);
    }
}
