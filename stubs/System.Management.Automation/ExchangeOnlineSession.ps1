# Stand-in for the Exchange Online remote session (New-PSSession to ps.outlook.com, Import-PSSession,
# Remove-PSSession), written from their caller in AlteTiaLibrary (PSSessionManager) for AlteTia on
# Mono. AlteTiaPwshHost.ps1 loads these functions before any command runs; they shadow the cmdlets.
# The folder named by the environment variable ALTETIA_EO_ROOT holds users.csv (UserName,Password)
# and one data file per tenant, <domain of the user name>.json. New-PSSession checks the credential
# against users.csv; Import-PSSession loads ExchangeOnline.psm1 over the session's tenant file.

function New-PSSession
{
    [CmdletBinding()]
    param(
        [string]$ConfigurationName,
        [uri]$ConnectionUri,
        [string]$Authentication,
        [switch]$AllowRedirection,
        [pscredential]$Credential
    )
    $server = if ($null -ne $ConnectionUri) { $ConnectionUri.Host } else { 'localhost' }
    $root = $env:ALTETIA_EO_ROOT
    $user = $null
    $password = $null
    if ($null -ne $Credential)
    {
        $user = $Credential.UserName
        $password = $Credential.GetNetworkCredential().Password
    }
    $domain = if ($user -match '@(.+)$') { $Matches[1].ToLowerInvariant() } else { '' }
    $known = $null
    if (-not [string]::IsNullOrEmpty($root) -and (Test-Path -LiteralPath (Join-Path $root 'users.csv')))
    {
        $known = Import-Csv -LiteralPath (Join-Path $root 'users.csv') | Where-Object { $_.UserName -eq $user -and $_.Password -ceq $password }
    }
    $dataFile = if ($domain) { Join-Path $root ($domain + '.json') } else { '' }
    if ($null -eq $known -or -not (Test-Path -LiteralPath $dataFile))
    {
        $exception = [System.Management.Automation.Remoting.PSRemotingTransportException]::new("Connecting to remote server $server failed with the following error message : Access is denied. For more information, see the about_Remote_Troubleshooting Help topic.")
        $record = [System.Management.Automation.ErrorRecord]::new($exception, 'PSSessionOpenFailed', [System.Management.Automation.ErrorCategory]::OpenError, $server)
        $PSCmdlet.WriteError($record)
        return
    }
    $script:AlteTiaSessionCount = 1 + $script:AlteTiaSessionCount
    [pscustomobject]@{
        PSTypeName = 'AlteTia.ExchangeOnline.PSSession'
        Id = $script:AlteTiaSessionCount
        Name = 'Session' + $script:AlteTiaSessionCount
        ComputerName = $server
        ConfigurationName = $ConfigurationName
        State = 'Opened'
        Availability = 'Available'
        Tenant = $domain
        DataFile = $dataFile
    }
}

function Import-PSSession
{
    [CmdletBinding()]
    param(
        [Parameter(Mandatory = $true, Position = 0)]
        [object]$Session
    )
    if ($Session.State -ne 'Opened')
    {
        $PSCmdlet.WriteError([System.Management.Automation.ErrorRecord]::new([System.InvalidOperationException]::new('The session is not open.'), 'InvalidSession', [System.Management.Automation.ErrorCategory]::InvalidArgument, $Session))
        return
    }
    Import-Module -Name (Join-Path $PSScriptRoot 'ExchangeOnline.psm1') -ArgumentList $Session.Tenant, $Session.DataFile -Global -Force -PassThru
}

function Remove-PSSession
{
    [CmdletBinding()]
    param(
        [Parameter(Mandatory = $true, Position = 0, ValueFromPipeline = $true)]
        [object]$Session
    )
    process
    {
        $Session.State = 'Closed'
        Remove-Module -Name ExchangeOnline -ErrorAction SilentlyContinue
    }
}

$script:AlteTiaSessionCount = 0
