# Stand-in for Exchange's management snap-in: the organization's servers are the rows of servers.csv.
function Add-PSSnapin($Name) { import-module $Name }
function Get-ExchangeServer($Identity) {
    $servers = import-csv $PSScriptRoot/servers.csv | where-object { !$Identity -or $Identity -in $_.Name, $_.Fqdn }
    if (!$servers) { write-error "No Exchange server has the identity '$Identity'." }
    $servers
}
