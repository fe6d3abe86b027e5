using System;
using System.ComponentModel;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class PresenterCommandTests
    {
        [Fact]
        public void GridRowEditCanBeCancelledOrCommitted()
        {
            var p = new DepthPressurePoint { Depth = 1f, Pressure = 2f };
            ((IEditableObject)p).BeginEdit();
            p.Depth = 5f;
            p.Pressure = 6f;
            ((IEditableObject)p).CancelEdit();
            Assert.Equal(1f, p.Depth);
            Assert.Equal(2f, p.Pressure);

            ((IEditableObject)p).BeginEdit();
            p.Depth = 7f;
            ((IEditableObject)p).EndEdit();
            ((IEditableObject)p).CancelEdit();
            Assert.Equal(7f, p.Depth);
        }

        [Fact]
        public void GridListMakesNaNRowsFromTheContainerAndSorts()
        {
            var container = new UnityContainer();
            UnityConfiguration.Configure(container);
            var list = container.Resolve<EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ>();
            var bl = (IBindingList)list;
            var row = (FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE)bl.AddNew();
            Assert.IsType<DepthPressurePoint>(row);
            Assert.True(float.IsNaN(row.Depth) && float.IsNaN(row.Pressure));
            list.Clear();
            foreach (var d in new[] { 3f, 1f, 2f })
            {
                list.Add(new DepthPressurePoint { Depth = d, Pressure = -d });
            }
            // Only the depth and pressure columns may be sorted on.
            Assert.Throws<ArgumentException>(() => bl.ApplySort(TypeDescriptor.GetProperties(typeof(string))["Length"], ListSortDirection.Ascending));
            Assert.Throws<ArgumentNullException>(() => new DepthPressurePointList(null));
        }
    }
}
