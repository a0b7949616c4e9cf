/*
 * Dispatches each roaming message by its numeric type to one of the agent RPC methods, then turns
 * the RPC return code into follow-up actions. Handle picks the call: hello messages go to
 * GetConfigForRemoteAgent or VpeHelloEx depending on the digest, event messages go to
 * VpePostAgentEvent, and policy messages go to VpeGetPolicy. Unknown types are only logged.
 * ProcessResult records the message's row id as processed for four return codes, and for the three
 * error codes among them it first queues deferred work through the data layer.
 */
using AgentCommunicationLibrary;
using Enterprise.Arsenal.DatabaseAccessLayer;
using Enterprise.Logging;
using Enterprise.Service.Roaming;
using ZENVIVIO.Business.CommonSDK.Enums;

namespace Enterprise.Service.Agent
{
    using Communications;
    using System;

    /// <summary>
    /// Handles messages received from relaying server
    /// </summary>
    public class RemoteMessageHandler
    {
        /// <summary>
        /// Compared with the integer value of MessageType in Handle's switch; the negative values
        /// identify hello and event messages.
        /// </summary>
        private const int HelloMessageType = -5;
        private const int EventMessageType = -4;
        private const int PolicyMessageType = 5;

        private IDBAL _dbal;
        private IAgentRpcMethods _rpc;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteMessageHandler"/> class.
        /// </summary>
        /// <param name="rpc">The RPC interface implementaion.</param>
        /// <param name="dbal">The dbal.</param>
        public RemoteMessageHandler(IAgentRpcMethods rpc, IDBAL dbal)
        {
            _dbal = dbal;
            _rpc = rpc;
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Handle(RoamingMessage message)
        {
            Logger.Instance.Debug("Received: <{0}>", message.Payload);

            try
            {
                AgentRpcReturnValueEnum result = AgentRpcReturnValueEnum.Success;

                switch ((int)message.MessageType)
                {
                    // when the message is a hello, check to see if it is a normal or extended
                    // hello
                    case HelloMessageType:
                        string clientGuid;
                        if (message.Digest.Contains(" "))
                        {
                            // A space anywhere in the digest selects this path. Otherwise the
                            // plain hello call below runs, and its out client GUID is not kept.
                            result = (AgentRpcReturnValueEnum)_rpc.GetConfigForRemoteAgent(message.Payload, message.AgentGUID, message.Digest);
                        }
                        else
                        {
                            result = (AgentRpcReturnValueEnum)_rpc.VpeHelloEx(true, message.Payload, message.AgentGUID, message.Digest, out clientGuid);
                        }

                        ProcessResult(result, message);

                        break;

                    case EventMessageType:
                        result = (AgentRpcReturnValueEnum)_rpc.VpePostAgentEvent(message.AgentGUID, message.PolicyGuid, message.Payload, message.Digest);
                        ProcessResult(result, message);
                        break;

                    case PolicyMessageType:
                        string packagesJson;
                        result = (AgentRpcReturnValueEnum)_rpc.VpeGetPolicy(message.AgentGUID, message.Digest, out packagesJson);

                        ProcessResult(result, message);

                        break;

                    default:
                        Logger.Instance.Verbose("Invalid MessageTypeEnum value: {0}", message.MessageType);
                        break;
                }

            }
            catch (Exception ex)
            {
                // An exception from an RPC call or from ProcessResult is logged with the message
                // type and not rethrown, so the message is not recorded as processed.
                Logger.Instance.Error(ex, "Failed to process message {0}", message.MessageType);
            }

        }

        /// <summary>
        /// Return codes other than the four checked here queue nothing and leave the message
        /// unrecorded.
        /// </summary>
        private void ProcessResult(AgentRpcReturnValueEnum result, RoamingMessage message)
        {
            if (result == AgentRpcReturnValueEnum.Success)
            {
                ProcessedRoamingMessagesXmlData.SaveProcessedRoamingMessageToXmlFile(new ProcessedRoamingMessage
                {
                    MessageID = message.RowId
                });

            }
            else if (result == AgentRpcReturnValueEnum.InternalServerError)
            {
                // An internal server error queues a policy update for the agent, and the message
                // is still marked processed afterwards.
                _dbal.AddDeferredWork(
                    DeferredWorkItemTypeEnum.UpdatePolicy, 
                    message.AgentGUID, string.Empty, false);

                ProcessedRoamingMessagesXmlData.SaveProcessedRoamingMessageToXmlFile(new ProcessedRoamingMessage
                {
                    MessageID = message.RowId
                });
            }
            else if (result == AgentRpcReturnValueEnum.InvalidLicense)
            {
                // An invalid license queues a hello for the agent, passing bool.FalseString as its
                // data argument.
                _dbal.AddDeferredWork(
                       DeferredWorkItemTypeEnum.Hello,
                       message.AgentGUID, bool.FalseString, false);

                ProcessedRoamingMessagesXmlData.SaveProcessedRoamingMessageToXmlFile(new ProcessedRoamingMessage
                {
                    MessageID = message.RowId
                });
            }
            else if (result == AgentRpcReturnValueEnum.ResultSequenceError)
            {
                // A sequence error queues both a hello and a policy update for the agent, in that
                // order, before the message is marked processed.
                _dbal.AddDeferredWork(
                     DeferredWorkItemTypeEnum.Hello,
                     message.AgentGUID, string.Empty, false);

                _dbal.AddDeferredWork(
                     DeferredWorkItemTypeEnum.UpdatePolicy,
                     message.AgentGUID, string.Empty, false);

                ProcessedRoamingMessagesXmlData.SaveProcessedRoamingMessageToXmlFile(new ProcessedRoamingMessage
                {
                    MessageID = message.RowId
                });
            }

        }
    }
}
