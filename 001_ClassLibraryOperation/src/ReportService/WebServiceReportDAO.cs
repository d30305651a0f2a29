using System;
using System.Web.Services;

namespace ClassLibraryOperation.ReportService
{
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private GetMemberCZBillPOSBYIDCompletedEventHandler mt;
        private GetStockBargainerSummaryCompletedEventHandler mu;
        private GetStockBargainerDetailCompletedEventHandler mv;
        private GetStockStaffSummaryCompletedEventHandler mw;
        private GetStockStaffDetailCompletedEventHandler mx;
        private GetStockYearSummaryCompletedEventHandler my;
        private GetSaleCustomerSummaryCompletedEventHandler mz;
        private GetSaleCustomerDetailCompletedEventHandler na;
        private GetSaleWarehouseSummaryCompletedEventHandler nb;
        private GetSaleWarehouseDetailCompletedEventHandler nc;
        private GetSaleYearSummaryCompletedEventHandler nd;
        private GetSaleProfitDetailCompletedEventHandler ne;
        private GetStorageSummaryCompletedEventHandler nf;
        private GetStorageDetailCompletedEventHandler ng;
        private GetRedeploySummaryCompletedEventHandler nh;
        private GetRedeployDetailCompletedEventHandler ni;
        private GetPALSummaryCompletedEventHandler nj;
        private GetPALDetailCompletedEventHandler nk;
        private GetUsageSummaryCompletedEventHandler nl;
        private GetUsageDetailCompletedEventHandler nm;
        private GetTransformSummaryCompletedEventHandler nn;
        private GetTransformDetailCompletedEventHandler no;
        private GetMoneyBadBillByIDCompletedEventHandler np;
        private GetStockIndentReportCompletedEventHandler nq;
        private GetSaleIndentReportCompletedEventHandler nr;
        private GetWLDWSFKDetailCompletedEventHandler ns;
        private GetPOSSaleDetailInfoPlusCompletedEventHandler nt;

        /// <summary>
        /// Each event keeps its handlers in its own backing field, here mt, so subscribing to one
        /// report's completion never fires for another report.
        /// </summary>
        public event GetMemberCZBillPOSBYIDCompletedEventHandler GetMemberCZBillPOSBYIDCompleted
        {

            // The read, combine and write are not atomic and take no lock. Two threads subscribing
            // at the same moment can lose one of the handlers.
            add
            {

                // Delegate.Combine returns a new multicast delegate, and the field must be
                // reassigned. It treats a null field as empty, so the first subscriber needs no
                // separate null check.
                this.mt = (GetMemberCZBillPOSBYIDCompletedEventHandler)System.Delegate.Combine(this.mt, value);

            }

            // Unsubscribe with the same delegate instance or an equal one, meaning the same method
            // on the same target. A new lambda with the same body does not match and is silently
            // ignored.
            remove
            {

                // Delegate.Remove drops only the last matching occurrence of the handler. If the
                // same handler was added twice, it stays subscribed once. Removing a handler that
                // was never added leaves the field unchanged, and removing the only one sets the
                // field back to null.
                this.mt = (GetMemberCZBillPOSBYIDCompletedEventHandler)System.Delegate.Remove(this.mt, value);

            }

        }

  
        /// <summary>
        /// Same pattern as above, backed by field mu.
        /// </summary>
        public event GetStockBargainerSummaryCompletedEventHandler GetStockBargainerSummaryCompleted
        {

            add
            {

                this.mu = (GetStockBargainerSummaryCompletedEventHandler)System.Delegate.Combine(this.mu, value);

            }

            remove
            {

                this.mu = (GetStockBargainerSummaryCompletedEventHandler)System.Delegate.Remove(this.mu, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field mv.
        /// </summary>
        public event GetStockBargainerDetailCompletedEventHandler GetStockBargainerDetailCompleted
        {

            add
            {

                this.mv = (GetStockBargainerDetailCompletedEventHandler)System.Delegate.Combine(this.mv, value);

            }

            remove
            {

                this.mv = (GetStockBargainerDetailCompletedEventHandler)System.Delegate.Remove(this.mv, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field mw.
        /// </summary>
        public event GetStockStaffSummaryCompletedEventHandler GetStockStaffSummaryCompleted
        {

            add
            {

                this.mw = (GetStockStaffSummaryCompletedEventHandler)System.Delegate.Combine(this.mw, value);

            }

            remove
            {

                this.mw = (GetStockStaffSummaryCompletedEventHandler)System.Delegate.Remove(this.mw, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field mx.
        /// </summary>
        public event GetStockStaffDetailCompletedEventHandler GetStockStaffDetailCompleted
        {

            add
            {

                this.mx = (GetStockStaffDetailCompletedEventHandler)System.Delegate.Combine(this.mx, value);

            }

            remove
            {

                this.mx = (GetStockStaffDetailCompletedEventHandler)System.Delegate.Remove(this.mx, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field my.
        /// </summary>
        public event GetStockYearSummaryCompletedEventHandler GetStockYearSummaryCompleted
        {

            add
            {

                this.my = (GetStockYearSummaryCompletedEventHandler)System.Delegate.Combine(this.my, value);

            }

            remove
            {

                this.my = (GetStockYearSummaryCompletedEventHandler)System.Delegate.Remove(this.my, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field mz.
        /// </summary>
        public event GetSaleCustomerSummaryCompletedEventHandler GetSaleCustomerSummaryCompleted
        {

            add
            {

                this.mz = (GetSaleCustomerSummaryCompletedEventHandler)System.Delegate.Combine(this.mz, value);

            }

            remove
            {

                this.mz = (GetSaleCustomerSummaryCompletedEventHandler)System.Delegate.Remove(this.mz, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field na.
        /// </summary>
        public event GetSaleCustomerDetailCompletedEventHandler GetSaleCustomerDetailCompleted
        {

            add
            {

                this.na = (GetSaleCustomerDetailCompletedEventHandler)System.Delegate.Combine(this.na, value);

            }

            remove
            {

                this.na = (GetSaleCustomerDetailCompletedEventHandler)System.Delegate.Remove(this.na, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field nb.
        /// </summary>
        public event GetSaleWarehouseSummaryCompletedEventHandler GetSaleWarehouseSummaryCompleted
        {

            add
            {

                this.nb = (GetSaleWarehouseSummaryCompletedEventHandler)System.Delegate.Combine(this.nb, value);

            }

            remove
            {

                this.nb = (GetSaleWarehouseSummaryCompletedEventHandler)System.Delegate.Remove(this.nb, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field nc.
        /// </summary>
        public event GetSaleWarehouseDetailCompletedEventHandler GetSaleWarehouseDetailCompleted
        {

            add
            {

                this.nc = (GetSaleWarehouseDetailCompletedEventHandler)System.Delegate.Combine(this.nc, value);

            }

            remove
            {

                this.nc = (GetSaleWarehouseDetailCompletedEventHandler)System.Delegate.Remove(this.nc, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field nd.
        /// </summary>
        public event GetSaleYearSummaryCompletedEventHandler GetSaleYearSummaryCompleted
        {

            add
            {

                this.nd = (GetSaleYearSummaryCompletedEventHandler)System.Delegate.Combine(this.nd, value);

            }

            remove
            {

                this.nd = (GetSaleYearSummaryCompletedEventHandler)System.Delegate.Remove(this.nd, value);

            }

        }

 
        /// <summary>
        /// Same pattern, backed by field ne.
        /// </summary>
        public event GetSaleProfitDetailCompletedEventHandler GetSaleProfitDetailCompleted
        {

            add
            {

                this.ne = (GetSaleProfitDetailCompletedEventHandler)System.Delegate.Combine(this.ne, value);

            }

            remove
            {

                this.ne = (GetSaleProfitDetailCompletedEventHandler)System.Delegate.Remove(this.ne, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field nf.
        /// </summary>
        public event GetStorageSummaryCompletedEventHandler GetStorageSummaryCompleted
        {

            add
            {

                this.nf = (GetStorageSummaryCompletedEventHandler)System.Delegate.Combine(this.nf, value);

            }

            remove
            {

                this.nf = (GetStorageSummaryCompletedEventHandler)System.Delegate.Remove(this.nf, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field ng.
        /// </summary>
        public event GetStorageDetailCompletedEventHandler GetStorageDetailCompleted
        {

            add
            {

                this.ng = (GetStorageDetailCompletedEventHandler)System.Delegate.Combine(this.ng, value);

            }

            remove
            {

                this.ng = (GetStorageDetailCompletedEventHandler)System.Delegate.Remove(this.ng, value);

            }

        }

  
        /// <summary>
        /// Same pattern, backed by field nh.
        /// </summary>
        public event GetRedeploySummaryCompletedEventHandler GetRedeploySummaryCompleted
        {

            add
            {

                this.nh = (GetRedeploySummaryCompletedEventHandler)System.Delegate.Combine(this.nh, value);

            }

            remove
            {

                this.nh = (GetRedeploySummaryCompletedEventHandler)System.Delegate.Remove(this.nh, value);

            }

        }

     
        /// <summary>
        /// Same pattern, backed by field ni.
        /// </summary>
        public event GetRedeployDetailCompletedEventHandler GetRedeployDetailCompleted
        {

            add
            {

                this.ni = (GetRedeployDetailCompletedEventHandler)System.Delegate.Combine(this.ni, value);

            }

            remove
            {

                this.ni = (GetRedeployDetailCompletedEventHandler)System.Delegate.Remove(this.ni, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field nj.
        /// </summary>
        public event GetPALSummaryCompletedEventHandler GetPALSummaryCompleted
        {

            add
            {

                this.nj = (GetPALSummaryCompletedEventHandler)System.Delegate.Combine(this.nj, value);

            }

            remove
            {

                this.nj = (GetPALSummaryCompletedEventHandler)System.Delegate.Remove(this.nj, value);

            }

        }

   
        /// <summary>
        /// Same pattern, backed by field nk.
        /// </summary>
        public event GetPALDetailCompletedEventHandler GetPALDetailCompleted
        {

            add
            {

                this.nk = (GetPALDetailCompletedEventHandler)System.Delegate.Combine(this.nk, value);

            }

            remove
            {

                this.nk = (GetPALDetailCompletedEventHandler)System.Delegate.Remove(this.nk, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field nl.
        /// </summary>
        public event GetUsageSummaryCompletedEventHandler GetUsageSummaryCompleted
        {

            add
            {

                this.nl = (GetUsageSummaryCompletedEventHandler)System.Delegate.Combine(this.nl, value);

            }

            remove
            {

                this.nl = (GetUsageSummaryCompletedEventHandler)System.Delegate.Remove(this.nl, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field nm.
        /// </summary>
        public event GetUsageDetailCompletedEventHandler GetUsageDetailCompleted
        {

            add
            {

                this.nm = (GetUsageDetailCompletedEventHandler)System.Delegate.Combine(this.nm, value);

            }

            remove
            {

                this.nm = (GetUsageDetailCompletedEventHandler)System.Delegate.Remove(this.nm, value);

            }

        }

   
        /// <summary>
        /// Same pattern, backed by field nn.
        /// </summary>
        public event GetTransformSummaryCompletedEventHandler GetTransformSummaryCompleted
        {

            add
            {

                this.nn = (GetTransformSummaryCompletedEventHandler)System.Delegate.Combine(this.nn, value);

            }

            remove
            {

                this.nn = (GetTransformSummaryCompletedEventHandler)System.Delegate.Remove(this.nn, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field no.
        /// </summary>
        public event GetTransformDetailCompletedEventHandler GetTransformDetailCompleted
        {

            add
            {

                this.no = (GetTransformDetailCompletedEventHandler)System.Delegate.Combine(this.no, value);

            }

            remove
            {

                this.no = (GetTransformDetailCompletedEventHandler)System.Delegate.Remove(this.no, value);

            }

        }

      
        /// <summary>
        /// Same pattern, backed by field np.
        /// </summary>
        public event GetMoneyBadBillByIDCompletedEventHandler GetMoneyBadBillByIDCompleted
        {

            add
            {

                this.np = (GetMoneyBadBillByIDCompletedEventHandler)System.Delegate.Combine(this.np, value);

            }

            remove
            {

                this.np = (GetMoneyBadBillByIDCompletedEventHandler)System.Delegate.Remove(this.np, value);

            }

        }

       
        /// <summary>
        /// Same pattern, backed by field nq.
        /// </summary>
        public event GetStockIndentReportCompletedEventHandler GetStockIndentReportCompleted
        {

            add
            {

                this.nq = (GetStockIndentReportCompletedEventHandler)System.Delegate.Combine(this.nq, value);

            }

            remove
            {

                this.nq = (GetStockIndentReportCompletedEventHandler)System.Delegate.Remove(this.nq, value);

            }

        }

       
        /// <summary>
        /// Same pattern, backed by field nr.
        /// </summary>
        public event GetSaleIndentReportCompletedEventHandler GetSaleIndentReportCompleted
        {

            add
            {

                this.nr = (GetSaleIndentReportCompletedEventHandler)System.Delegate.Combine(this.nr, value);

            }

            remove
            {

                this.nr = (GetSaleIndentReportCompletedEventHandler)System.Delegate.Remove(this.nr, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field ns.
        /// </summary>
        public event GetWLDWSFKDetailCompletedEventHandler GetWLDWSFKDetailCompleted
        {

            add
            {

                this.ns = (GetWLDWSFKDetailCompletedEventHandler)System.Delegate.Combine(this.ns, value);

            }

            remove
            {

                this.ns = (GetWLDWSFKDetailCompletedEventHandler)System.Delegate.Remove(this.ns, value);

            }

        }

        /// <summary>
        /// Same pattern, backed by field nt. When adding a new event, give it its own field.
        /// Reusing another event's field would merge the two subscriber lists.
        /// </summary>
        public event GetPOSSaleDetailInfoPlusCompletedEventHandler GetPOSSaleDetailInfoPlusCompleted
        {

            add
            {

                this.nt = (GetPOSSaleDetailInfoPlusCompletedEventHandler)System.Delegate.Combine(this.nt, value);

            }

            remove
            {

                this.nt = (GetPOSSaleDetailInfoPlusCompletedEventHandler)System.Delegate.Remove(this.nt, value);

            }

        }

    }
}
