namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        /// <summary>
        /// Occurs when the AddNewCookie operation completes.
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddNewCookieCompleted {
            // Subscribers are added without a lock by a compare-and-swap loop. Delegates are
            // immutable, so each attempt builds a new combined list and publishes it only if no
            // other thread changed the handler field since it was read.
            add {
                // Read the field once. Each later pass of the loop takes its starting value from
                // the CompareExchange result instead of reading the field again.
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler = this.addNewCookieCompletedHandlers;
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    // Combine with a null list yields just the new handler, so the first
                    // subscriber needs no special case. Adding the same handler twice puts it in
                    // the list twice, and it then runs twice per completion.
                    global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler3 = ((global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // The swap succeeds only when the field still holds handler2, the snapshot the
                    // new list was built from. It always returns what the field held just before,
                    // so a result other than handler2 means another thread added or removed a
                    // handler first. The loop then starts over from that newer value, so that
                    // subscriber is kept rather than overwritten.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.addNewCookieCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Removal uses the same compare-and-swap loop as add, so a remove that races with an
            // add on another thread loses neither change.
            remove {
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler = this.addNewCookieCompletedHandlers;
                global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    // Remove takes out only the last occurrence of the handler. A handler that was
                    // never added leaves the list unchanged, and removing the only handler leaves
                    // null. In both cases the swap still runs and the loop ends after one pass if
                    // no other thread interfered.
                    global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> handler3 = ((global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // If another thread changed the list in between, the removal is done again on
                    // the fresh list. This avoids putting back a handler that the other thread had
                    // just removed.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.addNewCookieCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetSemCostByDateRange operation completes.
        /// </summary>
        public event global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> GetSemCostByDateRangeCompleted {
            // Same lock-free add as AddNewCookieCompleted: build a new list from a snapshot and
            // retry while another thread has swapped in a different one.
            add {
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler = this.getSemCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // A result other than handler2 means a concurrent change, and the combine is
                    // redone on that value.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getSemCostByDateRangeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. Removing a handler that is not subscribed leaves the list as it
            // was.
            remove {
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler = this.getSemCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetSemCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry on a concurrent change so that another thread's update is not
                    // overwritten.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getSemCostByDateRangeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetSemKeywordCostByDateRange operation completes.
        /// </summary>
        public event global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> GetSemKeywordCostByDateRangeCompleted {
            // Subscribers are added by compare-and-swap so that concurrent adds are never lost.
            add {
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler = this.getSemKeywordCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // The loop repeats until the field still holds the snapshot the new list was
                    // built from.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getSemKeywordCostByDateRangeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Removes the last matching handler. An empty list becomes or stays null.
            remove {
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler = this.getSemKeywordCostByDateRangeCompletedHandlers;
                global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetSemKeywordCostByDateRangeCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retries against the newer list when another thread got in between.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getSemKeywordCostByDateRangeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIBases operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIBasesCompletedEventArgs> GetKPIBasesCompleted {
            // Lock-free add. Subscribing the same handler twice makes it run twice.
            add {
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler = this.getKPIBasesCompletedHandlers;
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIBasesCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Publish only if unchanged since the read, and otherwise combine again with
                    // the fresh value.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove, mirroring add so that concurrent add and remove calls both take
            // effect.
            remove {
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler = this.getKPIBasesCompletedHandlers;
                global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIBasesCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIBasesCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // A mismatch means another thread changed the list, so remove again from its
                    // value.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKeywords operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKeywordsCompletedEventArgs> GetKeywordsCompleted {
            // Compare-and-swap add. Delegate lists are immutable, so a new list is built on each
            // attempt.
            add {
                global::System.EventHandler<GetKeywordsCompletedEventArgs> handler = this.getKeywordsCompletedHandlers;
                global::System.EventHandler<GetKeywordsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKeywordsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKeywordsCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Loop until no other thread has replaced the list between the read and the
                    // swap.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKeywordsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. An unknown handler is a no-op.
            remove {
                global::System.EventHandler<GetKeywordsCompletedEventArgs> handler = this.getKeywordsCompletedHandlers;
                global::System.EventHandler<GetKeywordsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKeywordsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKeywordsCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry with the returned value if the swap lost a race.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKeywordsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetAdGroups operation completes.
        /// </summary>
        public event global::System.EventHandler<GetAdGroupsCompletedEventArgs> GetAdGroupsCompleted {
            // Lock-free add with the same retry loop as the other completion events.
            add {
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler = this.getAdGroupsCompletedHandlers;
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetAdGroupsCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // The swap fails when another subscriber was added or removed meanwhile, and
                    // the loop then retries.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getAdGroupsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. When the last handler goes, the field becomes null.
            remove {
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler = this.getAdGroupsCompletedHandlers;
                global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetAdGroupsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetAdGroupsCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry so that a concurrent change made by another thread survives.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getAdGroupsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIs operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsCompletedEventArgs> GetKPIsCompleted {
            // Compare-and-swap add, which keeps concurrent subscriptions from overwriting each
            // other.
            add {
                global::System.EventHandler<GetKPIsCompletedEventArgs> handler = this.getKPIsCompletedHandlers;
                global::System.EventHandler<GetKPIsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // The returned value is the list actually present. It drives the next pass if
                    // the swap failed.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove of the last matching handler.
            remove {
                global::System.EventHandler<GetKPIsCompletedEventArgs> handler = this.getKPIsCompletedHandlers;
                global::System.EventHandler<GetKPIsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Loop until the removal is applied to the current list.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarningKeyword operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarningKeywordCompletedEventArgs> GetWarningKeywordCompleted {
            // Lock-free add. The first subscriber turns a null list into a single handler.
            add {
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler = this.getWarningKeywordCompletedHandlers;
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarningKeywordCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Publish only if the field still equals the snapshot, and otherwise retry.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarningKeywordCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. A handler not in the list leaves it unchanged.
            remove {
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler = this.getWarningKeywordCompletedHandlers;
                global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarningKeywordCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarningKeywordCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry against the fresh list after a lost race.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarningKeywordCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIWarningData operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> GetKPIWarningDataCompleted {
            // Compare-and-swap add, with the same pattern as the other completion events.
            add {
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler = this.getKPIWarningDataCompletedHandlers;
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIWarningDataCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // A returned value other than handler2 signals a concurrent change and another
                    // pass.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIWarningDataCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. Removing the only handler leaves null.
            remove {
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler = this.getKPIWarningDataCompletedHandlers;
                global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIWarningDataCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIWarningDataCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Repeat until no other thread changed the list mid-update.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIWarningDataCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarnCountByKpi operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> GetWarnCountByKpiCompleted {
            // Lock-free add. Duplicate subscriptions are kept and each one runs.
            add {
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler = this.getWarnCountByKpiCompletedHandlers;
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Swap in the combined list only if the field is still the value read.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnCountByKpiCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove of the last occurrence of the handler.
            remove {
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler = this.getWarnCountByKpiCompletedHandlers;
                global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarnCountByKpiCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry on a concurrent change so that no other update is discarded.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnCountByKpiCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetWarnDataByPageSize operation completes.
        /// </summary>
        public event global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> GetWarnDataByPageSizeCompleted {
            // Compare-and-swap add, so that subscriptions from several threads are all kept.
            add {
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler = this.getWarnDataByPageSizeCompletedHandlers;
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Loop until the swap sees the same list the new one was built from.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnDataByPageSizeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. An unsubscribed handler changes nothing.
            remove {
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler = this.getWarnDataByPageSizeCompletedHandlers;
                global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs> handler3 = ((global::System.EventHandler<GetWarnDataByPageSizeCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Redo the removal on the newer list when the swap fails.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getWarnDataByPageSizeCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIGroups operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIGroupsCompletedEventArgs> GetKPIGroupsCompleted {
            // Lock-free add using an immutable delegate list and a retry loop.
            add {
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler = this.getKPIGroupsCompletedHandlers;
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIGroupsCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Retry when another thread has replaced the list since it was read.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIGroupsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. The list becomes null when it empties.
            remove {
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler = this.getKPIGroupsCompletedHandlers;
                global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIGroupsCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIGroupsCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Loop until the removal lands on the current list.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIGroupsCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIBasesBykpiGroupID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> GetKPIBasesBykpiGroupIDCompleted {
            // Compare-and-swap add. A null list becomes the single new handler.
            add {
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler = this.getKPIBasesBykpiGroupIDCompletedHandlers;
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Publish only if unchanged, and otherwise combine again with the returned
                    // value.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesBykpiGroupIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove, mirroring add.
            remove {
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler = this.getKPIBasesBykpiGroupIDCompletedHandlers;
                global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIBasesBykpiGroupIDCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry after a concurrent change so that both updates take effect.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIBasesBykpiGroupIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIsByOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> GetKPIsByOUIDCompleted {
            // Lock-free add. Adding the same handler twice makes it run twice per completion.
            add {
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler = this.getKPIsByOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // The swap fails and the loop repeats when another thread changed the list.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove of the last matching handler.
            remove {
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler = this.getKPIsByOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsByOUIDCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry against the list another thread installed.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the GetKPIsByKPIIDAndOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> GetKPIsByKPIIDAndOUIDCompleted {
            // Compare-and-swap add, so that concurrent subscribers are not lost.
            add {
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler = this.getKPIsByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Loop until the field still holds the snapshot the new list was built from.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByKPIIDAndOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. A handler not present is a no-op.
            remove {
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler = this.getKPIsByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<GetKPIsByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Redo the removal on the fresh list after a lost race.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.getKPIsByKPIIDAndOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the AddKPI operation completes.
        /// </summary>
        public event global::System.EventHandler<AddKPICompletedEventArgs> AddKPICompleted {
            // Lock-free add with the same retry loop as the other completion events.
            add {
                global::System.EventHandler<AddKPICompletedEventArgs> handler = this.addKPICompletedHandlers;
                global::System.EventHandler<AddKPICompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<AddKPICompletedEventArgs> handler3 = ((global::System.EventHandler<AddKPICompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // A value other than handler2 means a concurrent change and another pass.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.addKPICompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. Removing the only handler leaves null.
            remove {
                global::System.EventHandler<AddKPICompletedEventArgs> handler = this.addKPICompletedHandlers;
                global::System.EventHandler<AddKPICompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<AddKPICompletedEventArgs> handler3 = ((global::System.EventHandler<AddKPICompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry so that a change made by another thread is not overwritten.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.addKPICompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIByKPIIDAndOUID operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> UpdateKPIByKPIIDAndOUIDCompleted {
            // Compare-and-swap add, building a new immutable list on each attempt.
            add {
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler = this.updateKPIByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Publish only if no other thread swapped the list in between.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByKPIIDAndOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove of the last occurrence of the handler.
            remove {
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler = this.updateKPIByKPIIDAndOUIDCompletedHandlers;
                global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIByKPIIDAndOUIDCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Loop until the removal applies to the current list.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByKPIIDAndOUIDCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIPriceByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> UpdateKPIPriceByColumnNameCompleted {
            // Lock-free add. Duplicate handlers are all invoked.
            add {
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler = this.updateKPIPriceByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Retry with the returned list when the swap fails.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIPriceByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove. An unknown handler leaves the list unchanged.
            remove {
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler = this.updateKPIPriceByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIPriceByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Repeat on a concurrent change so that no update is lost.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIPriceByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> UpdateKPIByColumnNameCompleted {
            // Compare-and-swap add, with the same pattern as the other completion events.
            add {
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler = this.updateKPIByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Swap succeeds only if the field still equals the value read.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. An empty result is null.
            remove {
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler = this.updateKPIByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Retry against the newer list after a lost race.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKPIEnableByColumnName operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> UpdateKPIEnableByColumnNameCompleted {
            // Lock-free add that keeps subscriptions from several threads.
            add {
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler = this.updateKPIEnableByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // Loop until the combined list is published over an unchanged field.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIEnableByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Lock-free remove of the last matching handler.
            remove {
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler = this.updateKPIEnableByColumnNameCompletedHandlers;
                global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKPIEnableByColumnNameCompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Redo the removal if another thread changed the list meanwhile.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKPIEnableByColumnNameCompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
        
        /// <summary>
        /// Occurs when the UpdateKeywordFromKPI operation completes.
        /// </summary>
        public event global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> UpdateKeywordFromKPICompleted {
            // Compare-and-swap add. The first subscriber replaces a null list.
            add {
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler = this.updateKeywordFromKPICompletedHandlers;
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs>)(global::System.Delegate.Combine(handler2, value)));
                    // A mismatch with handler2 means another thread won the race, so retry.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKeywordFromKPICompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
            // Compare-and-swap remove. Removing a handler that is not subscribed changes nothing.
            remove {
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler = this.updateKeywordFromKPICompletedHandlers;
                global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler2;
                do {
                    handler2 = handler;
                    global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs> handler3 = ((global::System.EventHandler<UpdateKeywordFromKPICompletedEventArgs>)(global::System.Delegate.Remove(handler2, value)));
                    // Loop until the removal is applied without overwriting a concurrent update.
                    handler = global::System.Threading.Interlocked.CompareExchange(ref this.updateKeywordFromKPICompletedHandlers, handler3, handler2);
                }
                while (((object)(handler) != (object)(handler2)));
            }
        }
    }
}
