using CyneRa.PelleRio.Exceptions;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using System;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, IAwnOrder
    {
        #region Properties

        public string OrderRealWorker
        {
            get
            {
                return Getter.DestroyClient(containerClient).Length >= Getter.DestroyClient(_StructClient).Length ? Getter.DestroyClient(containerClient) : Getter.DestroyClient(_StructClient);
            }

            set
            {
                Getter.CreateClient(value, _StructClient);
                Getter.CreateClient(value, containerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6018));
            }
        }

        public string OrderRealWorkerCode
        {
            get
            {
                return Getter.DestroyClient(bridgeClient);
            }

            set
            {
                Getter.CreateClient(value, bridgeClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6052));
            }
        }

        public string OrderSecurityToken
        {
            get
            {
                return Getter.DestroyClient(m_MapClient);
            }

            set
            {
                Getter.CreateClient(value, m_MapClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6094));
            }
        }

        public AwnOrderState OrderState
        {
            get
            {
                long start = OrderRealStart.Ticks;
                long end = OrderRealEnd.Ticks;
                AwnOrderState state = (AwnOrderState) Getter.SetClient(_DecoratorClient);

                switch (state)
                {
                    case AwnOrderState.Unfinished:
                        return AwnOrderState.Unfinished;

                    case AwnOrderState.Active:
                        return start > 0 && end == 0 ? AwnOrderState.Active : AwnOrderState.Undefined;

                    case AwnOrderState.Finished:
                    case AwnOrderState.Interrupted:
                    case AwnOrderState.Terminated:
                        return start > 0 && end > 0 && end >= start ? state : AwnOrderState.Undefined;
                }

                if (start <= 0)
                {
                    return AwnOrderState.New;
                }

                // Start time present: derive the state from the end time
                return end > 0 ? AwnOrderState.Finished : AwnOrderState.Active;
            }

            set
            {
                switch (value)
                {
                    case AwnOrderState.New:
                        if (OrderRealStart.Ticks > 0 || OrderRealEnd.Ticks > 0)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6412));
                        }

                        break;

                    case AwnOrderState.Active:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks > 0)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6134));
                        }

                        break;

                    case AwnOrderState.Unfinished:
                        break;

                    case AwnOrderState.Finished:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    case AwnOrderState.Terminated:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    case AwnOrderState.Interrupted:
                        if (OrderRealStart.Ticks == 0 || OrderRealEnd.Ticks == 0 || OrderRealEnd.Ticks < OrderRealStart.Ticks)
                        {
                            throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6240));
                        }

                        break;

                    default:
                        throw new AwnIllegalOrderStateException(TemplateStateFilter.InstantiateWorker(6520) + value.ToString());
                }

                Getter.RunClient((char) value, _DecoratorClient);

                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6552));
            }
        }

        public string OrderText
        {
            get
            {
                return Getter.DestroyClient(_SpecificationClient);
            }

            set
            {
                Getter.CreateClient(value, _SpecificationClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6576));
            }
        }

        public bool Permission
        {
            get
            {
                return Getter.RemoveClient(resolverClient);
            }

            set
            {
                Getter.PrepareClient(value, resolverClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6598));
            }
        }

        public AwnResult ResultCode
        {
            get
            {
                return (AwnResult) Getter.CalculateClient(managerClient, TemplateStateFilter.InstantiateWorker(6622));
            }

            set
            {
                Getter.RunClient((char) value, managerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6642));
            }
        }

        public string VehicleCategory
        {
            get
            {
                return Getter.DestroyClient(m_InterpreterClient);
            }

            set
            {
                Getter.CreateClient(value, m_InterpreterClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6666));
            }
        }

        public string VehicleCountryId
        {
            get
            {
                return Getter.DestroyClient(iteratorClient);
            }

            set
            {
                Getter.CreateClient(value, iteratorClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6700));
            }
        }

        public string VehicleCustomerNumber
        {
            get
            {
                return Getter.DestroyClient(_ServerClient);
            }

            set
            {
                Getter.CreateClient(value, _ServerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6736));
            }
        }

        public string VehicleDBNumber
        {
            get
            {
                return Getter.DestroyClient(methodClient);
            }

            set
            {
                Getter.CreateClient(value, methodClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6782));
            }
        }

        public string VehicleIdentificationNumber
        {
            get
            {
                return Getter.DestroyClient(m_ListenerClient);
            }

            set
            {
                Getter.CreateClient(value, m_ListenerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6816));
            }
        }

        public string VehicleKbaNumber
        {
            get
            {
                return Getter.DestroyClient(_StatusClient);
            }

            set
            {
                Getter.CreateClient(value, _StatusClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6874));
            }
        }

        public string VehicleKbaNumber1
        {
            get
            {
                return Getter.DestroyClient(_GlobalClient).Length > Getter.DestroyClient(m_CallbackClient).Length ? Getter.DestroyClient(_GlobalClient) : Getter.DestroyClient(m_CallbackClient);
            }

            set
            {
                Getter.CreateClient(value, _GlobalClient);

                Getter.CreateClient(value, m_CallbackClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6910));
            }
        }

        public AwnDateTime VehicleLastVisit
        {
            get
            {
                return new AwnDateTime(m_ConfigClient);
            }

            set
            {
                value.GetData().CopyTo(m_ConfigClient, 0);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6948));
            }
        }

        public string VehicleLicensePlate
        {
            get
            {
                return Getter.DestroyClient(m_ClassClient);
            }

            set
            {
                Getter.CreateClient(value, m_ClassClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(6984));
            }
        }

        public string VehicleLocation
        {
            get
            {
                return Getter.DestroyClient(_CandidateClient);
            }

            set
            {
                Getter.CreateClient(value, _CandidateClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7026));
            }
        }

        public string VehicleManufacturer
        {
            get
            {
                return Getter.DestroyClient(reponseClient);
            }

            set
            {
                Getter.CreateClient(value, reponseClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7060));
            }
        }

        public string VehicleMileage
        {
            get
            {
                return Getter.DestroyClient(m_ConsumerClient);
            }

            set
            {
                Getter.CreateClient(value, m_ConsumerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7102));
            }
        }

        public string VehicleModel
        {
            get
            {
                return Getter.DestroyClient(_TokenizerClient);
            }

            set
            {
                Getter.CreateClient(value, _TokenizerClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7134));
            }
        }

        public string VehicleGovernmentId
        {
            get
            {
                return Getter.DestroyClient(procClient);
            }

            set
            {
                Getter.CreateClient(value, procClient);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7162));
            }
        }

        public string VehicleTecDocKey
        {
            get
            {
                return Getter.DestroyClient(issuerState);
            }

            set
            {
                Getter.CreateClient(value, issuerState);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7204));
            }
        }

        public string VehicleTypeKey
        {
            get
            {
                return Getter.DestroyClient(m_ClientState);
            }

            set
            {
                Getter.CreateClient(value, m_ClientState);
                OnPropertyChanged(TemplateStateFilter.InstantiateWorker(7240));
            }
        }

        #endregion

        #region ICloneable Members

        public override object Clone()
        {
            return new AwnOrder(this);
        }

        #endregion
    }
}
