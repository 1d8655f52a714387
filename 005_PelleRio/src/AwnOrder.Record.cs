using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CyneRa.PelleRio.Interfaces;
using CyneRa.Common;
using CyneRa.Filter;
using PelleRio.Net.Watchers;

namespace CyneRa.PelleRio
{
    public sealed partial class AwnOrder : AwnData, INotifyPropertyChanged, ICloneable, IAwnOrder
    {
        /// <summary>
        /// A blank order. Field widths in bytes (two per character); the record holds 1847 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwnOrder()
        {
            actualAmountData = new byte[16];
            amountUnitData = new byte[2];
            customerAddressData = new byte[80];
            customerCityData = new byte[60];
            customerCompanyData = new byte[80];
            customerEmailData = new byte[80];
            customerFaxData = new byte[40];
            customerFirstNameData = new byte[60];
            customerLastNameData = new byte[60];
            customerMobilePhoneData = new byte[40];
            customerNumberData = new byte[40];
            customerSocialAccountData = new byte[80];
            customerSocialProviderData = new byte[40];
            customerStateData = new byte[40];
            customerTelData = new byte[40];
            customerTelOfficeData = new byte[40];
            customerTitleData = new byte[40];
            customerCommentData = new byte[200];
            customerVoIPAccountData = new byte[80];
            customerVoIPProviderData = new byte[40];
            customerZipData = new byte[20];
            customerConsentGrantedData = new byte[2];
            motorVehicleExpertData = new byte[60];
            expertiseNumberData = new byte[40];
            itemNumberFirstData = new byte[20];
            itemNumberSecondData = new byte[80];
            nextInspectionData = new byte[28];
            nominalAmountData = new byte[16];
            orderCommentData = new byte[200];
            orderDIdData = new byte[20];
            orderPlannedDLocData = new byte[20];
            orderPlannedEndData = new byte[28];
            orderPlannedGroupData = new byte[20];
            orderPlannedStartData = new byte[28];
            orderPlannedWorkerFirstData = new byte[20];
            orderPlannedWorkerSecondData = new byte[160];
            orderPlannedWorkerCodeData = new byte[20];
            orderRealDLocData = new byte[20];
            orderRealEndData = new byte[28];
            orderRealGroupData = new byte[20];
            orderRealStartData = new byte[28];
            extraData01 = new byte[20];
            extraData02 = new byte[200];
            extraData03 = new byte[40];
            extraData04 = new byte[40];
            extraData05 = new byte[20];
            extraData06 = new byte[36];
            extraData07 = new byte[20];
            extraData08 = new byte[60];
            extraData09 = new byte[60];
            generalUserIdData = new byte[40];
            extraData10 = new byte[12];
            extraData11 = new byte[28];
            extraData12 = new byte[2];
            extraData13 = new byte[12];
            extraData14 = new byte[20];
            extraData15 = new byte[20];
            extraData16 = new byte[20];
            extraData17 = new byte[12];
            extraData18 = new byte[18];
            extraData19 = new byte[60];
            extraData20 = new byte[20];
            extraData21 = new byte[160];
            extraData22 = new byte[80];
            extraData23 = new byte[40];
            extraData24 = new byte[614];
            extraState01 = new byte[2];
            extraState02 = new byte[2];

            foreach (byte[] segment in GetSegments())
            {
                Getter.InstantiateClient(segment);
            }
        }

        /// <summary>
        /// A copy of another order, taken through its record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AwnOrder(IAwnOrder copySource) : this()
        {
            using (var stream = new MemoryStream())
            {
                copySource.SaveToStream(stream);
                stream.Position = 0;
                LoadFromStream(stream, copySource.DataLength);
            }
        }

        // One record under two namings: WriteSafeAsync (AwnOrder.WriteSafeAsync.cs) writes the slots below
        // in the order of the record. The fields of AwnOrder.Properties.cs take the slots in the order they
        // are declared there; its extra fields take the slots that AwnOrder.StateAndVehicle.cs reads.
        private byte[] _DescriptorClient => actualAmountData;
        private byte[] eventClient => amountUnitData;
        private byte[] _RoleClient => customerAddressData;
        private byte[] contextClient => customerCityData;
        private byte[] m_ObserverClient => customerCompanyData;
        private byte[] adapterClient => customerEmailData;
        private byte[] importerClient => customerFaxData;
        private byte[] m_DatabaseClient => customerFirstNameData;
        private byte[] _TokenClient => customerLastNameData;
        private byte[] m_ProducerClient => customerMobilePhoneData;
        private byte[] mappingClient => customerNumberData;
        private byte[] _PoolClient => customerSocialAccountData;
        private byte[] processClient => customerSocialProviderData;
        private byte[] _PolicyClient => customerStateData;
        private byte[] threadClient => customerTelData;
        private byte[] m_GetterClient => customerTelOfficeData;
        private byte[] m_SystemClient => customerTitleData;
        private byte[] _StructClient => extraData01;
        private byte[] _SpecificationClient => extraData02;
        private byte[] _DecoratorClient => extraState01;
        private byte[] _ServerClient => extraData03;
        private byte[] methodClient => extraData04;
        private byte[] m_ClassClient => extraData05;
        private byte[] m_ListenerClient => extraData06;
        private byte[] _StatusClient => extraData07;
        private byte[] reponseClient => extraData08;
        private byte[] _TokenizerClient => extraData09;
        private byte[] m_ConsumerClient => extraData10;
        private byte[] m_ConfigClient => extraData11;
        private byte[] managerClient => extraState02;
        private byte[] resolverClient => extraData12;
        private byte[] _InstanceClient => customerCommentData;
        private byte[] _ReaderClient => customerVoIPAccountData;
        private byte[] _AdvisorClient => customerVoIPProviderData;
        private byte[] schemaClient => customerZipData;
        private byte[] m_SerializerClient => customerConsentGrantedData;
        private byte[] m_HelperClient => motorVehicleExpertData;
        private byte[] m_BroadcasterClient => expertiseNumberData;
        private byte[] m_ExporterClient => itemNumberFirstData;
        private byte[] m_InterpreterClient => extraData13;
        private byte[] _GlobalClient => extraData14;
        private byte[] m_ClientState => extraData15;
        private byte[] issuerState => extraData16;
        private byte[] iteratorClient => extraData17;
        private byte[] _ConnectionClient => itemNumberSecondData;
        private byte[] m_ExceptionClient => nextInspectionData;
        private byte[] _ServiceClient => nominalAmountData;
        private byte[] proccesorClient => orderCommentData;
        private byte[] _MessageClient => orderDIdData;
        private byte[] procClient => extraData18;
        private byte[] _CandidateClient => extraData19;
        private byte[] _ListClient => orderPlannedDLocData;
        private byte[] bridgeClient => extraData20;
        private byte[] m_BaseClient => orderPlannedEndData;
        private byte[] containerClient => extraData21;
        private byte[] m_ParameterClient => orderPlannedGroupData;
        private byte[] paramClient => orderPlannedStartData;
        private byte[] testsClient => orderPlannedWorkerFirstData;
        private byte[] m_MapClient => extraData22;
        private byte[] m_RegClient => orderPlannedWorkerSecondData;
        private byte[] attrClient => orderPlannedWorkerCodeData;
        private byte[] m_MerchantClient => orderRealDLocData;
        private byte[] fieldClient => orderRealEndData;
        private byte[] m_PublisherClient => orderRealGroupData;
        private byte[] tagClient => orderRealStartData;
        private byte[] _AnnotationClient => generalUserIdData;
        private byte[] m_CallbackClient => extraData23;
        private byte[] _InfoClient => extraData24;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveToStream(Stream outputStream)
        {
            foreach (byte[] segment in GetSegments())
            {
                outputStream.Write(segment, 0, segment.Length);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void LoadFromStream(Stream stream, int length)
        {
            int bytesRead = 0;
            foreach (byte[] segment in GetSegments())
            {
                bytesRead += stream.ReadAtLeast(segment, segment.Length, false);
            }

            if (bytesRead != length * 2)
            {
                throw new IOException(TemplateStateFilter.InstantiateWorker(15106) + length * 2
                                      + TemplateStateFilter.InstantiateWorker(3634) + bytesRead
                                      + TemplateStateFilter.InstantiateWorker(2974));
            }
        }

        private byte[][] GetSegments()
        {
            return new byte[][]
            {
                _DescriptorClient,
                eventClient,
                _RoleClient,
                contextClient,
                m_ObserverClient,
                adapterClient,
                importerClient,
                m_DatabaseClient,
                _TokenClient,
                m_ProducerClient,
                mappingClient,
                _PoolClient,
                processClient,
                _PolicyClient,
                threadClient,
                m_GetterClient,
                m_SystemClient,
                _StructClient,
                _SpecificationClient,
                _DecoratorClient,
                _ServerClient,
                methodClient,
                m_ClassClient,
                m_ListenerClient,
                _StatusClient,
                reponseClient,
                _TokenizerClient,
                m_ConsumerClient,
                m_ConfigClient,
                managerClient,
                resolverClient,
                _InstanceClient,
                _ReaderClient,
                _AdvisorClient,
                schemaClient,
                m_SerializerClient,
                m_HelperClient,
                m_BroadcasterClient,
                m_ExporterClient,
                m_InterpreterClient,
                _GlobalClient,
                m_ClientState,
                issuerState,
                iteratorClient,
                _ConnectionClient,
                m_ExceptionClient,
                _ServiceClient,
                proccesorClient,
                _MessageClient,
                procClient,
                _CandidateClient,
                _ListClient,
                bridgeClient,
                m_BaseClient,
                containerClient,
                m_ParameterClient,
                paramClient,
                testsClient,
                m_MapClient,
                m_RegClient,
                attrClient,
                m_MerchantClient,
                fieldClient,
                m_PublisherClient,
                tagClient,
                _AnnotationClient,
                m_CallbackClient,
                _InfoClient,
            };
        }

        internal static bool PostError()
        {
            return false;
        }

        internal static bool ChangeError()
        {
            return true;
        }
    }
}
